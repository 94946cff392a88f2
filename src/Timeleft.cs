/*
 * Starts the countdown and displays it: on Start it unfreezes GameController's CountDown with 60
 * seconds, and each frame it copies TimeLeft into this object's GUIText.
 */
using UnityEngine;

public class Timeleft : MonoBehaviour {
	
	GameObject challengeTimeText;
	CountDown countScript;

	private void Start()
	{
	// GameController must exist and carry a CountDown component; otherwise, setting properties on
	// the missing script fails.
	countScript = GameObject.Find("GameController").GetComponent("CountDown") as CountDown;
        countScript.ISTimeFreeze = false;
                countScript.InitialTime = Time.time;
                countScript.GameTime = 60;
                countScript.CountDownNumberSET = 00;	
	}
	
	
	
	private void Update () {
	
		gameObject.GetComponent<GUIText>().text   = countScript.TimeLeft;
		
	}
}
