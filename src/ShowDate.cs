using UnityEngine;

public class ShowDate : MonoBehaviour
{

	public Transform[] _showday;
	public GameObject[] lockTexture;
	// Use this for initialization
	void Start ()
	{
		// The streak counter is capped at 5 so index bonusDay stays in range; _showday needs at least
		// six entries and lockTexture at least five.
		int bonusDay = PlayerPrefs.GetInt ("BounsSequence");

		if (bonusDay > 5) {
			bonusDay=5;
		}
		_showday [bonusDay].transform.gameObject.active = true;
	
		for (int i =0; i<bonusDay; i++) {
			lockTexture [i].transform.gameObject.SetActive(false);

		}

	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
