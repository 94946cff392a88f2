using UnityEngine;

public class ShowDate : MonoBehaviour
{

	public Transform[] _showday;
	public GameObject[] lockTexture;
	// Use this for initialization
	void Start ()
	{
		// The streak counter is capped at 5 so index _x stays in range; _showday needs at least
		// six entries and lockTexture at least five.
		int _x = PlayerPrefs.GetInt ("BounsSequence");

		if (_x > 5) {
			_x=5;
		}
		_showday [_x].transform.gameObject.active = true;
	
		for (int i =0; i<_x; i++) {
			lockTexture [i].transform.gameObject.SetActive(false);

		}

	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
