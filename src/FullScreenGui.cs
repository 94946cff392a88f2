using UnityEngine;

public class FullScreenGui : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Stretches the inset to the screen size once; later resolution changes are not followed.
		Rect r = transform.guiTexture.pixelInset;
		r.width = Screen.width;
		r.height = Screen.height;
		
		transform.guiTexture.pixelInset = r;
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
