/*
 * Shows the "2" step of the countdown, then 0.4 seconds after Start loads CountDown1 once. The
 * selection handlers only check state and take no action.
 */
using UnityEngine;

public class Countdown2GUIItemsManager : GUIItemsManager
{
	float startTime;
	bool isTriger;
	public Countdown2GUIItemsManager():base()
    {
	}
    private void Awake()
    {
    }
	private void Start () {		
		isTriger = true;
		startTime = Time.time;
		Init();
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
        // Clearing isTriger stops the screen from being loaded again on later frames.
        if (isTriger && Time.time - startTime > 0.4f)
        {
            _screenManager.LoadScreen("CountDown1");
            isTriger = false;
            Debug.Log("CountDown1");
        }
    }
}
