/*
 * Shows the "1" step of the countdown, then 0.4 seconds after Start loads the CountDownGO screen
 * exactly once. The selection and animation handlers do nothing.
 */
using UnityEngine;

public class Countdown1GUIItemsManager : GUIItemsManager
{
	float startTime;
	bool isTriger;
	public Countdown1GUIItemsManager():base()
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
            if (item.name == "PlayBG")
            {
            }
        }
    }
    public override void OnEntryAnimationCompleted()
    {
    }
    private void Update()
    {
        // isTriger makes the load happen only once, even though Update keeps running.
        if (isTriger && Time.time-startTime>0.4f)
        {
					    _screenManager.LoadScreen("CountDownGO");
						isTriger=false;
						Debug.Log("CountDownGO");
        }
    }
}
