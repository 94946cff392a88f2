/*
 * At start, saves stringToEdit under the Player Name preference and prints the stored value.
 */
using UnityEngine;

public class test : MonoBehaviour 
{

	// Use this for initialization

	public string stringToEdit = "Hello World";

	void Start () 
	{
		PlayerPrefs.SetString ("Player Name",stringToEdit);

		print (PlayerPrefs.GetString ("Player Name"));
	}
}
