/*
 * Destroys the whole root object when the first touch (on iPhone) or a left mouse press
 * (elsewhere) hits this object's GUI texture, tested against the main camera.
 */
using UnityEngine;

public class touchtoGo : MonoBehaviour 
{
	Vector3 updatedMousePos;
	bool mIsiosdevice;
	// Use this for initialization

	void Start () 
	{
		// The platform is read once in Start and cached for every Update.
		mIsiosdevice=Application.platform==RuntimePlatform.IPhonePlayer; 
	}
	
	// Update is called once per frame

	void Update ()
	{
		if(mIsiosdevice)
		{
			// Any frame with a touch counts, not only the frame a touch begins, unlike
			// GetMouseButtonDown on the mouse path.
			if(Input.touchCount>0)
			{
				Touch myTouch=Input.GetTouch(0);
				updatedMousePos=myTouch.position;
				if(guiTexture.HitTest(updatedMousePos,Camera.main))
				{
					Destroy(transform.root.gameObject);
				}
			}
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
				updatedMousePos=Input.mousePosition;
				if (guiTexture.HitTest(updatedMousePos, Camera.main)) 
				{
					Destroy(transform.root.gameObject);
				}
			}

		}
	
	}
}
