/*
 * On start, runs the daily bonus check and opens "DailyBonousScreen" instead of _defaultPage when
 * a bonus is due, then hides banner ads.
 */
using UnityEngine;


public class LoadingScripts : GUIItemsManager {
  
    public string _defaultPage;    
	void Start () {
        Init();
        print("Loading");
        DallyBonus.instances.checkDallyBouns();
        
        if (DallyBonus.instances._dallyBounsShow ) {
            
            _defaultPage = "DailyBonousScreen";
        }
      
        _screenManager.LoadScreen(_defaultPage);
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
