using UnityEngine;

public class HideAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	private void Awake(){
		Debug.Log(PlayerPrefs.GetInt ("isAddRemoved"));

		// The remove-ads button is hidden only when the stored flag equals exactly 2.
		if (PlayerPrefs.GetInt ("isAddRemoved") == 2) {
			Debug.Log ("IsEntered");
			if(GameObject.Find("RemoveAds")!=null)
			GameObject.Find ("RemoveAds").SetActive (false);			
		}
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
