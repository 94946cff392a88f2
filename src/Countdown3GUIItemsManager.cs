/*
 * Starts the countdown chain: it plays the challenge start sound, then 0.4 seconds later loads
 * CountDown2, which leads on to CountDown1, CountDownGO and the challenge screen.
 */
using UnityEngine;

public class Countdown3GUIItemsManager : GUIItemsManager
{
	float startTime;
	bool isTriger;
	public Countdown3GUIItemsManager():base()
    {
	}
    private void Awake()
    {
    }
	private void Start () {
		Init();
		isTriger = true;
		startTime = Time.time;
        SoundManager.Instance.PlaySFX("Sfx_GameStartChallenge");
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
		Debug.Log("UPloadCountDoun2");

    }
    private void Update()
    {
		// The 0.4-second delay is measured from Start, and isTriger limits the screen change to
		// one.
		if (isTriger && Time.time-startTime>0.4f)
        {
				    _screenManager.LoadScreen("CountDown2");
					Debug.Log("UPloadCountDoun2");
					isTriger=false;
        }
    }
}
