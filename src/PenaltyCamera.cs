/*
 * Records the placed position, jumps the camera to a fixed start point, then glides it toward a
 * fixed target each frame and disables itself once close.
 */
using UnityEngine;

public class PenaltyCamera : MonoBehaviour {

    public GameObject mainCamera;
    public Vector3 itialPenaltyCamPos;
    public static PenaltyCamera instance;
    Vector3 camStartPos, camTargetPos;
	

    void Start()
    {
        instance = this;
        itialPenaltyCamPos = transform.position;
        camStartPos  = transform.position;
       
        camStartPos.x = 0;
        camStartPos.y = 3.903f;
        camStartPos.z = -26.20803f;
        transform.position = camStartPos;
        
        camTargetPos.x = 0f;
        camTargetPos.y = 0.24f;
        camTargetPos.z = -20f;
       
    }
    void Update()
    {
        transform.position = Vector3.Slerp(transform.position, camTargetPos, 1.3f * Time.deltaTime);
        // Only z is tested. Once z reaches -20.2, Update stops and the camera stays where the
        // Slerp left it.
        if (transform.position.z >= camTargetPos.z - 0.2f)
        {
            this.enabled = false;
        }
    }
}
