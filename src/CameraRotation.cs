/*
 * While rotation is true, each frame puts the object on an ellipse centred at x 0, z -12, reaching
 * 10 units along x and 6 along z, with y kept. One lap takes 2π/0.2 ≈ 31.4 seconds of game time.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {




    float radiusX = -10f;
    float radiusZ = -6f;
    int tapCount = 0;
    public bool rotation = true;
    public static CameraRotation instance;
    private Vector3 endPosition;

	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(rotation==true)
        {
            Vector3 pos = transform.position;
            pos.z =( -12f+ radiusZ * Mathf.Sin (Time.time * 0.2f));
            pos.x = (0 + (-radiusX) * Mathf.Cos(Time.time * 0.2f));
            transform.position = pos;
            if (Input.touchCount == 1)
            {


            }
           
        }
    }
}
