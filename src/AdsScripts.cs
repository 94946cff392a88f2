using UnityEngine;

/// <summary>
/// Attached component with empty lifecycle methods; it reads and writes no state.
/// </summary>
public class AdsScripts : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}


    void Awake()
    {

    }
	// Update is called once per frame
	void Update () {

    }



}
