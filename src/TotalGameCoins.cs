using UnityEngine;

/// <summary>
/// Shows total coins, refreshed every frame.
/// </summary>
public class TotalGameCoins : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.guiText.text = GameManager.instance.TotalGameCoin.ToString();
	
	}
}
