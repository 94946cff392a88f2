using UnityEngine;

public class LenseflareScript : MonoBehaviour {
private float littime;
public float _ResetTime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	littime+=Time.deltaTime;
	// Toggles the flare every _ResetTime seconds; the timer restarts at 0 after each toggle.
	if(littime > _ResetTime)
	{
	 if(gameObject.GetComponent<LensFlare>().enabled)
		{
		gameObject.GetComponent<LensFlare>().enabled=false;
		littime=0;
		}
		else
		{
		gameObject.GetComponent<LensFlare>().enabled=true;
		littime=0;		
		}
	}
	}
}
