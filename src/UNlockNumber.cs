/*
 * Each frame shows a fixed number in this object's GUIText based on the goalkeeper's country:
 * England 5, Colombia 7, Argentina 10, France 12, Germany 15, Spain 20. It relies on
 * NewGoalkeeper.instance being assigned.
 */
using UnityEngine;

public class UNlockNumber : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GameManager.instance.currentGameMode == GameMode.Penalty)
        {

           // USA and any other country not listed keep the previous text.
           if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England)
           {
               gameObject.guiText.text = "5";
           }
            
           else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia)
           {
               gameObject.guiText.text = "7";
           }
           else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina)
           {
               gameObject.guiText.text = "10";
           }
           else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France)
           {
               gameObject.guiText.text = "12";
           }
           else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany)
           {
               
               gameObject.guiText.text = "15";
           }
           else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain)
           {
               gameObject.guiText.text = "20";
           }
            
        }
        // Free-kick mode uses the same table as penalty mode; other modes change nothing.
        if (GameManager.instance.currentGameMode == GameMode.Freekick)
        {
			if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England)
			{
				gameObject.guiText.text = "5";
			}
			
			else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia)
			{
				gameObject.guiText.text = "7";
			}
			else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina)
			{
				gameObject.guiText.text = "10";
			}
			else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France)
			{
				gameObject.guiText.text = "12";
			}
			else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany)
			{
				
				gameObject.guiText.text = "15";
			}
			else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain)
			{
				gameObject.guiText.text = "20";
			}

		}
	}
}
