/*
 * Closes its own screen manager as soon as the entry animation finishes, so each popup dismisses
 * itself after showing.
 */
using UnityEngine;

public class PopUpItemManager : GUIItemsManager
{
	public PopUpItemManager():base()
    {
	}
	private void Start () {		
		Init();
	}	
	public override void OnEntryAnimationCompleted()
    {
        _screenManager.closeScreenManager();
    }
	private void Update () {
		
	}
	
}
