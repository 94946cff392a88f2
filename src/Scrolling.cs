/*
 * Drives a paged country selector built on ScrollAndPaging, with seven tabs, USA through Spain,
 * whose registration order in Awake fixes each tab's index at 0–6. A tap goes through
 * OnSelectedEvent. It removes the current table view, highlights the tab and loads that country's
 * flag screen. Then, for the current game mode, it either puts up a lock image and disables the
 * Play button, or sets NewGoalkeeper's country and both glove textures. Start builds the first
 * table view through SetLeaderBoard, and OnDestroy tears down the camera object, the delegate and
 * any live table view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



/// <summary>
/// Overrides OnSelectedEvent and uses the inherited members cameraObject, _cameraPrefab, _Delegate,
/// meState and _screenManager alongside its own fields.
/// </summary>
public class Scrolling : ScrollAndPaging
{
    /// <summary>
    /// Prefab set in the Unity inspector; SetLeaderBoard(string) clones it into mTableview.
    /// </summary>
    public GameObject _TableView;
    /// <summary>
    /// The live table-view instance. It is null whenever DestroyFBTable or OnDestroy has removed
    /// it, and the null checks elsewhere depend on that.
    /// </summary>
    GameObject mTableview;
	
	/// <summary>
	/// Holds the most recent lock image instantiated by OnSelectedEvent, and serves there only in
	/// the null test right after Instantiate.
	/// </summary>
	GameObject lockclone;
    /// <summary>
    /// Set true in Start and false in OnDestroy, so it is true only between those two callbacks.
    /// </summary>
    bool mbScriptIsthere;


 
    /// <summary>
    /// Unity calls Awake before Start, so the tabs exist and are highlighted before Start builds a
    /// table view.
    /// </summary>
    private void Awake()
    {
        // The base scroller is initialised before any tab is registered.
        InitScroll();

        // Registration order sets the indices 0 USA, 1 UK, 2 Brazil, 3 Argentina, 4 France, 5
        // Germany, 6 Spain. SetTabBtn and the glove-texture indices in OnSelectedEvent assume
        // these positions, so reordering these calls breaks both.
        setAsTabButton("USA");
        setAsTabButton("UK");
        setAsTabButton("Brazil");
        setAsTabButton("Argentina");
        setAsTabButton("France");
        setAsTabButton("Germany");
        setAsTabButton("Spain");
	
        // USA, index 0, starts highlighted, which matches the USA branch of SetLeaderBoard being
        // unconditional.
        SetTabBtn(0);
       
    }


    /// <summary>
    /// Runs once after Awake and creates the initial table view for the goalkeeper's current
    /// country and mode.
    /// </summary>
    private void Start()
    {
        mbScriptIsthere = true;

        // Calls the parameterless overload, which chooses a key and then calls the string
        // overload.
        SetLeaderBoard();
    }

    /// <summary>
    /// Chooses a key made of a mode prefix plus the country's tab index and passes it to
    /// SetLeaderBoard(string). For example, in Freekick mode with aiAsCountry Argentina and
    /// freekkArgtinaUnlock true, the key is "FreeKick3". USA gets a key regardless of any flag. For
    /// any other country whose flag is false, or for a mode that is neither Penalty nor Freekick,
    /// no table view is created.
    /// </summary>
    public void SetLeaderBoard()
    {
        Debug.Log("===SetLeaderBoard===");
        // Penalty keys run from "Penalty0" to "Penalty6" in tab order. Colombia uses index 2, the
        // Brazil tab position.
        if (GameManager.instance.gameMode == GameMode.Penalty)
        {
            if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.USA)
            {
                SetLeaderBoard("Penalty0");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England && Achievements.instance.penaltyUkUnlock)
            {

                SetLeaderBoard("Penalty1");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia && Achievements.instance.penaltyBzlunlock)
            {

                SetLeaderBoard("Penalty2");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina && Achievements.instance.penaltyArgtinaUnlock)
            {
                SetLeaderBoard("Penalty3");
            }

            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France && Achievements.instance.penaltyfrncUnlock)
            {
                SetLeaderBoard("Penalty4");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany && Achievements.instance.penaltygermUnlock)
            {
                SetLeaderBoard("Penalty5");
            }

            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain && Achievements.instance.penaltySpanUnlock)
            {
                SetLeaderBoard("Penalty6");
            }

        }
        else if (GameManager.instance.gameMode == GameMode.Freekick)
        {
           
            // Freekick keys follow the same country-to-index mapping as Penalty, checked against
            // the freekk flags instead of the penalty ones.
            if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.USA)
            {
                
                SetLeaderBoard("FreeKick0");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England && Achievements.instance.freekkUkUnlock)
            {
                
                SetLeaderBoard("FreeKick1");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia && Achievements.instance.freekkBzlunlock)
            {
                
                SetLeaderBoard("FreeKick2");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina && Achievements.instance.freekkArgtinaUnlock)
            {
                SetLeaderBoard("FreeKick3");
            }

            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France && Achievements.instance.freekkfrncUnlock)
            {
                SetLeaderBoard("FreeKick4");
            }
            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany && Achievements.instance.freekkgermUnlock)
            {
                SetLeaderBoard("FreeKick5");
            }

            else if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain && Achievements.instance.freekkSpanUnlock)
            {
                SetLeaderBoard("FreeKick6");
            }

        }
    }

    /// <summary>
    /// Highlights exactly one tab by switching all seven off, then turning on the one at val. val
    /// is expected in 0–6, the range registered in Awake.
    /// </summary>
    void SetTabBtn(int val)
        {
            // The bound 7 matches the seven setAsTabButton calls in Awake; adding a tab means
            // changing both.
            for (int i = 0; i < 7; i++)
            {
                setTabButtonActive(i, false);
            }
            // This runs after the loop, so it wins even though the loop also switched this tab
            // off.
            setTabButtonActive(val, true);
               
        }

    /// <summary>
    /// Unity calls this when the object is destroyed. It stops animations first, then frees the
    /// objects this scroller owns.
    /// </summary>
    private void OnDestroy()
    {
        mbScriptIsthere = false;
        stopAllAnimations();
        // cameraObject is destroyed only when a camera prefab is also set; with no prefab the
        // camera object is left in place.
        if (cameraObject != null && _cameraPrefab != null)
        {
            Destroy(cameraObject);
            
        }
        // Unity's overloaded == treats already-destroyed objects as null, so this check also skips
        // a delegate that is already gone.
        if (_Delegate != null)
            Destroy(_Delegate);

         // The table view is a separate root object made by Instantiate, so it is not removed
         // along with this object and has to be destroyed here.
         if (mTableview != null)
        {
            Destroy(mTableview);
            mTableview = null;         
        }

    }


    /// <summary>
    /// Shows or hides the scroller's rendering by enabling the Camera component on cameraObject and
    /// activating the table view. Either step is skipped when its object is absent.
    /// </summary>
    public void SetCameraVisble(bool val)
    {
        // This throws if cameraObject exists but has no Camera component, because GetComponent
        // then returns null.
        if (cameraObject)
            cameraObject.GetComponent<Camera>().enabled = val;

        if (mTableview != null)
            mTableview.SetActive(val);
    }

    /// <summary>
    /// Clones the _TableView prefab and keeps the new instance in mTableview, replacing the
    /// previous reference.
    /// </summary>
    public void SetLeaderBoard(string strKey)
    {
        mTableview = Instantiate(_TableView) as GameObject;
    }

    /// <summary>
    /// Removes the current table view and clears the reference. OnSelectedEvent calls this at the
    /// start of every tab's handling, so each tap begins with no table view.
    /// </summary>
    void DestroyFBTable()
    {
        if (mTableview != null)
        {
            Destroy(mTableview);
            mTableview = null;
        }

        
    }

	/// <summary>
	/// Writes "5" into the GUIText of the object named UnlockText, 0.01 seconds after being
	/// started. OnSelectedEvent starts it for the UK tab.
	/// </summary>
	IEnumerator Unlocktext()
	{
		// The short wait moves the write to a later frame, after the lock image created in the
		// same call has been set up. GameObject.Find returns null if no active UnlockText exists
		// by then, and reading guiText would then throw.
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "5";

	}

	/// <summary>
	/// Same as Unlocktext but writes "7"; OnSelectedEvent starts it for the Brazil tab.
	/// </summary>
	IEnumerator Unlocktext2()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "7";
		
	}

	/// <summary>
	/// Same pattern, writing "10"; OnSelectedEvent starts it for the Argentina tab.
	/// </summary>
	IEnumerator Unlocktext3()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "10";
		
	}

	/// <summary>
	/// Same pattern, writing "12"; OnSelectedEvent starts it for the France tab.
	/// </summary>
	IEnumerator Unlocktext4()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "12";
		
	}

	/// <summary>
	/// Same pattern, writing "15"; OnSelectedEvent starts it for the Germany tab.
	/// </summary>
	IEnumerator Unlocktext5()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "15";
		
	}

	/// <summary>
	/// Same pattern, writing "20"; OnSelectedEvent starts it for the Spain tab.
	/// </summary>
	IEnumerator Unlocktext6()
	{
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("UnlockText").guiText.text = "20";
		
	}

    /// <summary>
    /// Handles a tap on a tab, matched by the GUIItem's name. Because tab names are distinct, at
    /// most one of the seven name blocks runs. Every block looks up scene objects by name: "Play",
    /// "FlagSubScreenManager(Clone)", "left gloves", "right gloves" and "LockScreen(Clone)". Any of
    /// these that is missing makes GameObject.Find return null and the following member access
    /// throw.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {
        // Taps are ignored while the scroller is not Settled or has no screen manager, so a tab
        // cannot be selected mid-scroll.
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled &&
            _screenManager != null)
        {
            // USA takes no unlock check in either mode. It always enables Play, clears any lock
            // image, sets the country and uses glove texture 0. It also loads its flag screen and
            // highlights its tab after the sound, in a different order from the other tabs.
            if (item.name == "USA")
            {
				// Removes the previous table view. Nothing in this method creates a new one, so
				// after a tap no table view exists until SetLeaderBoard runs again.
				DestroyFBTable();
                 GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
				// GameObject.Find is evaluated twice, once to test and once to destroy; both calls
				// return the same object within this frame.
				if(GameObject.Find("LockScreen(Clone)")!=null)
				{
					Destroy(GameObject.Find("LockScreen(Clone)"));
				}
                
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // Writing the country here feeds SetLeaderBoard(), which reads aiAsCountry to
                // choose its key.
                NewGoalkeeper.instance.aiAsCountry = AIasCountry.USA;
				// Each tab loads its own flag screen by name through the ScreenManager on the
				// FlagSubScreenManager clone.
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("USAflagScreen");
				// glovestexture is indexed by tab position, 0 for USA up to 6 for Spain, so the
				// array needs at least seven entries.
				GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[0];
				GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[0];
                SetTabBtn(0);
                
                Debug.Log("USA");

                // Penalty and Freekick are the only modes acted on; in any other mode only the
                // common steps above run.
                if (GameManager.instance.gameMode == GameMode.Penalty)
                {
                         SetPenaltyConnect(false);
                    
                }
                else if (GameManager.instance.gameMode == GameMode.Freekick)
                {
                        SetFreeKickConnect(false);

                    
                }

            }

            // Pattern shared by the UK through Spain blocks: destroy the table view, play the
            // sound, highlight the tab and load the flag screen. Then, per mode, the matching
            // Achievements flag picks one of two paths. When the flag is true, a lock image is
            // shown with its text coroutine and Play is disabled. When it is false, Play is
            // enabled, any lock image is removed, and the country and glove textures are set.
            if (item.name == "UK")
            {
				DestroyFBTable();
                


                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				// Index 1 matches the UK's registration position in Awake.
				SetTabBtn(1);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("UKflagScreen");
                if (GameManager.instance.gameMode == GameMode.Penalty)
                {
                    Debug.Log("Uklock");
                    // With penaltyUkUnlock true, aiAsCountry and the gloves are left as they were,
                    // so the previously chosen country stays in effect while Play is disabled.
                    if (Achievements.instance.penaltyUkUnlock)
                    {
                        Debug.Log("Uklock1");
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						// Any earlier lock image is destroyed first so that repeated taps do not
						// stack copies. Unity defers Destroy to the end of the frame, so the old
						// clone can still be found just below.
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						// The name lookup finds an instance only if the LockImage prefab is named
						// LockScreen, because Unity appends "(Clone)" to instantiated names.
						if(GameObject.Find("LockScreen(Clone)")!=null&&lockclone!=null)
						{
							StartCoroutine(Unlocktext());

						}
						// Play is disabled while the lock image is up. The else branch, any USA
						// tap, or the other flag path turns it back on.
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                         // This path makes England the country, and SetLeaderBoard() then maps
                         // England to "Penalty1" or "FreeKick1".
                         Debug.Log("Uklock2");
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.England;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[1];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[1];
                         Debug.Log("UKUnlockpnlty");
                    }
                }

                else if (GameManager.instance.gameMode == GameMode.Freekick)
                {
                    // Same decision as the Penalty path, keyed on freekkUkUnlock, with
                    // SetFreeKickConnect in place of SetPenaltyConnect.
                    if (Achievements.instance.freekkUkUnlock)
                    {
                        
                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null&&lockclone!=null)
						{
							StartCoroutine(Unlocktext());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.England;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[1];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[1];
                        Debug.Log("UKUnlockfreekk");
                    }
                }

            }

            // Brazil, index 2, sets aiAsCountry to Colombia, and SetLeaderBoard() treats Colombia
            // as index 2 as well.
            if (item.name == "Brazil")
            {
				DestroyFBTable();
                
                
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				SetTabBtn(2);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("BrazilflagScreen");

                if (GameManager.instance.gameMode == GameMode.Penalty)
                {

                    // penaltyBzlunlock picks the lock path, which uses Unlocktext2, or the select
                    // path, which uses glove texture 2.
                    if (Achievements.instance.penaltyBzlunlock)
                    {
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						Debug.Log("brazilpenalty");
						if(GameObject.Find("LockScreen(Clone)")!=null&&lockclone!=null)
						{
							StartCoroutine(Unlocktext2());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Colombia;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[2];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[2];
                        Debug.Log("Brazilpnltyunlock");
                    }
                }
                // Two separate if statements are used here instead of else if. gameMode can equal
                // only one value, so at most one of them runs.
                if (GameManager.instance.gameMode == GameMode.Freekick)
                {

                    if (Achievements.instance.freekkBzlunlock)
                    {

                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null&&lockclone!=null)
						{
							StartCoroutine(Unlocktext2());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Colombia;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[2];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[2];
                        Debug.Log("Brazilfreekkunlock");
                    }
                }
            }


            // Argentina, index 3, uses Unlocktext3 on the lock path and glove texture 3 on the
            // select path.
            if (item.name == "Argentina")
            {
				DestroyFBTable();
                
                
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				SetTabBtn(3);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("ArgentinaflagScreen");


                if (GameManager.instance.gameMode == GameMode.Penalty)
                {

                    if (Achievements.instance.penaltyArgtinaUnlock)
                    {
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						// Unlike the UK and Brazil blocks, this test does not also check
						// lockclone, so it depends only on the name lookup.
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext3());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Argentina;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[3];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[3];
                        Debug.Log("ArgentinapnlyUnlok");
                    }
                }
                // Freekick counterpart keyed on freekkArgtinaUnlock.
                if (GameManager.instance.gameMode == GameMode.Freekick)
                {

                    if (Achievements.instance.freekkArgtinaUnlock)
                    {

                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext3());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Argentina;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[3];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[3];
                        Debug.Log("Argentinafreeunlock");
                    }
                }
            }

            // France, index 4, uses Unlocktext4 on the lock path and glove texture 4 on the select
            // path.
            if (item.name == "France")
            {
				DestroyFBTable();
                
               
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				SetTabBtn(4);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("FranceflagScreen");

                if (GameManager.instance.gameMode == GameMode.Penalty)
                {

                    if (Achievements.instance.penaltyfrncUnlock)
                    {
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext4());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.France;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[4];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[4];
                        Debug.Log("Francepenlyunlock");
                    }
                }
                // Freekick counterpart keyed on freekkfrncUnlock.
                if (GameManager.instance.gameMode == GameMode.Freekick)
                {

                    if (Achievements.instance.freekkfrncUnlock)
                    {

                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext4());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.France;
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[4];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[4];
                        Debug.Log("Francefreeunlock");
                    }
                }
            }

            // Germany, index 5, uses Unlocktext5 on the lock path and glove texture 5 on the
            // select path.
            if (item.name == "Germany")
            {

				DestroyFBTable();
               
               
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				SetTabBtn(5);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("GermanyflagScreen");

                if (GameManager.instance.gameMode == GameMode.Penalty)
                {

                    if (Achievements.instance.penaltygermUnlock)
                    {
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext5());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						// Here the gloves are set before aiAsCountry; the two steps are
						// independent, so this order has no effect.
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[5];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[5];
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Germany;
                        Debug.Log("Germanypenlyunlock");
                    }
                }
                // Freekick counterpart keyed on freekkgermUnlock.
                if (GameManager.instance.gameMode == GameMode.Freekick)
                {

                    if (Achievements.instance.freekkgermUnlock)
                    {

                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext5());
							
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[5];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[5];
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Germany;
                        Debug.Log("Germanyfreeunlok");
                    }
                }

              
            }

            // Spain, index 6, is the last registered tab and uses Unlocktext6 and glove texture 6.
            if (item.name == "Spain")
            {
                
				DestroyFBTable();
              
                
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
				SetTabBtn(6);
				GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().LoadScreen("SpainflagScreen");

                if (GameManager.instance.gameMode == GameMode.Penalty)
                {

                    if (Achievements.instance.penaltySpanUnlock)
                    {
                        SetPenaltyConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext6());
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetPenaltyConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[6];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[6];
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Spain;
                        Debug.Log("Spainpnlyunlock");
                    }
                }
                // Freekick counterpart keyed on freekkSpanUnlock.
                if (GameManager.instance.gameMode == GameMode.Freekick)
                {

                    if (Achievements.instance.freekkSpanUnlock)
                    {

                        SetFreeKickConnect(true);
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						lockclone = Instantiate(GameManager.instance.LockImage) as GameObject;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							StartCoroutine(Unlocktext6());
						}
						GameObject.Find("Play").GetComponent<GUIItemButton>().enabled =false;
                    }
                    else
                    {
                        SetFreeKickConnect(false);
                        GameObject.Find("Play").GetComponent<GUIItemButton>().enabled = true;
						if(GameObject.Find("LockScreen(Clone)")!=null)
						{
							Destroy(GameObject.Find("LockScreen(Clone)"));
						}
						GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[6];
						GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[6];
                        NewGoalkeeper.instance.aiAsCountry = AIasCountry.Spain;
                        Debug.Log("Spainfreeunlock");
                    }
                }
            }
            
        }

       

    }


    /// <summary>
    /// Called with true on every lock path and false on every select path in Penalty mode; here it
    /// only logs the value.
    /// </summary>
    void SetPenaltyConnect(bool val)
    {
        Debug.Log("SetPenaltyConnect" + val);
       

    }



    /// <summary>
    /// Freekick counterpart of SetPenaltyConnect, called with true on lock paths and false on
    /// select paths; its body performs no action.
    /// </summary>
    void SetFreeKickConnect(bool val)
    {


        

    }

}
