/*
 * Ends the countdown chain: 0.4 seconds after Start it loads ChallengeScreen, enables the
 * CountDown on GameController, resets it to a fresh 60-second game and starts Challenges mode.
 */
using UnityEngine;

public class CountdownGOGUIItemsManager : GUIItemsManager
{
	float startTime;
	bool isTriger;
	public CountdownGOGUIItemsManager():base()
    {
	}
    private void Awake()
    {
    }
	private void Start () {		
		Init();
		isTriger = true;
		startTime = Time.time;
	}	
	public void OnSubScreenSelectedEvent(GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;		
	}
    public override void OnSelectedEvent(GUIItem item)
    {
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {
        }
    }
    public override void OnEntryAnimationCompleted()
    {
    }
    private void Update()
    {
        if (isTriger && Time.time-startTime>0.4f)
        {
		
            _screenManager.LoadScreen("ChallengeScreen");
            // A GameController object with a CountDown component must exist, because each line
            // looks it up again and uses the result without a null check.
            GameObject.Find("GameController").GetComponent<CountDown>().enabled = true;
            GameObject.Find("GameController").GetComponent<CountDown>().InitialTime = Time.time;
            GameObject.Find("GameController").GetComponent<CountDown>().CountDownNumberSET = 0;
            GameObject.Find("GameController").GetComponent<CountDown>().Timer = 0;
            GameObject.Find("GameController").GetComponent<CountDown>().GameTime = 60;
        
            // The game starts only after the timer has been reset, so the first frame counts down
            // from 60.
            GameManager.instance.gameStart(GameMode.Challenges);
            isTriger=false;
        }
    }
}
