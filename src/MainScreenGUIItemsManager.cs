/*
 * Drives the GUI of several screen prefabs with one component and picks its behaviour by comparing
 * the instance's transform name with clone names such as MainMenu(Clone) or BuyPageScreen(Clone).
 * Start sets up ads, music and sub screens for the screen just spawned, and a delayed call then
 * shows or hides buttons by build type. Clicks arrive in OnSelectedEvent and the Escape key in
 * checkUserButtonInput. Both spend or refund coins, start or leave game modes, and load the next
 * screen through the inherited _screenManager. State is shared through GameManager.instance,
 * SoundManager, ExternalInterfaceHandler, PlayerPrefs and scene objects looked up by name.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Every per-screen branch tests this.transform.name, so renaming a screen prefab, or spawning it
/// under a name without the (Clone) suffix, quietly skips its setup, buttons and back-key handling.
/// The inherited meState, _screenManager and itemManagerInteractionDisabled gate both input
/// handlers.
/// </summary>
public class MainScreenGUIItemsManager : GUIItemsManager {

	/// <summary>
	/// OnEntryAnimationCompleted invokes this callback with no arguments once the screen has
	/// animated in. A null value means nothing is called.
	/// </summary>
	public delegate void CallBackAfterAnimation();
    public CallBackAfterAnimation 		_CallBack;

    private bool isStopFirstmusic = true;
    /// <summary>
    /// Two sub screen prefabs. Start instantiates one copy of each whenever a PenaltySelection or
    /// FreekickSelection screen starts, and SellectionBack and the Escape handler later close them
    /// by their clone names.
    /// </summary>
    public GameObject subScreenManager;
    public GameObject subScreenManager2;
    /// <summary>
    /// Holds the random pick, 0 to 2, that selects one of three menu music tracks whenever play
    /// returns to the menu from game over or the menu button.
    /// </summary>
    private int menuPageindex;
    /// <summary>
    /// Starts true. Start reloads it as false on the buy page when the PlayerPrefs key Addremove
    /// holds "false". It drops to false after a purchase, so the remove-ads label is hidden and
    /// recorded at most once per screen instance.
    /// </summary>
    bool Addremove = true;
    /// <summary>
    /// _selectedTexture marks a bought power-up. _50coinsImage is the unbought look that
    /// changeButtonToSelected restores when the coins are refunded.
    /// </summary>
    public Texture2D _selectedTexture;
    public Texture2D _50coinsImage;
   

    /// <summary>
    /// Per-button toggles for the time, score and multiplier power-ups. True means the fee has been
    /// taken and the button shows _selectedTexture, so the next click on that button refunds
    /// instead of charging.
    /// </summary>
    bool TimePowerUpState;
    bool ScorePowerUPState;
    bool MultipliePowerState;
    bool mbShowLeaderBoard;

    /// <summary>
    /// Buttons that CustomType shows or hides by build type. They are only touched on the menu, the
    /// selection screens and the buy page, so other screen prefabs do not use these references.
    /// </summary>
    public GameObject _GoCoinPlus;
    public GameObject _GoLeaderBtn;
    public GameObject _GoAchievements;
    public GameObject _GoRemoveAds;

    void Start()
    {
        // Init comes from the base class and runs before any per-screen work. The two tab buttons
        // are registered on every screen, whichever one this instance is.
        Init();
        mbShowLeaderBoard = false;
        setAsTabButton("FBConnect");
        setAsTabButton("FBLConnect");

        // On the buy page, a past purchase recorded in PlayerPrefs hides the remove-ads label at
        // once. GameObject.Find only returns active objects, so the label has to be active when
        // this runs.
        if (this.transform.name == "BuyPageScreen(Clone)")
        {
            if (PlayerPrefs.GetInt("RemoveAdsText") == 1)
            {
                GameObject.Find("RemoveAdsText").SetActive(false);
            }
            // A missing key does not equal "false", so Addremove stays true until InAppPurchase
            // writes the key after the first coin purchase.
            if (PlayerPrefs.GetString("Addremove") == "false")
            {
                Addremove = false;
            }
        }

        //first enter to main menu
        if (this.transform.name == "MainMenu(Clone)")
        {
            // A count of 0 records that this screen uses the bottom banner. BuyPageBack and Escape
            // on the buy page read it to restore the bottom banner instead of the top one.
            // Initialize is sent before the banner request on this screen.
            CurrentScreen.instance._iAdsOnScreenCount = 0;
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize, string.Empty);
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);
        }

        //first enter to buy coin page
        if (this.transform.name == "BuyPageScreen(Clone)")
        {
            // The shop hides the banner while it is open. Closing it re-requests the banner whose
            // position _iAdsOnScreenCount records.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty);
        }

        //first entere to game page
        if (this.transform.name == "PenaltySelection(Clone)" || this.transform.name == "FreekickSelection(Clone)")
        {
            // Selection screens switch to a top banner and set the count to 1, so closing the shop
            // from here brings back the top banner rather than the bottom one. They also spawn
            // both sub screen managers, which the back handlers close again.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
            CurrentScreen.instance._iAdsOnScreenCount = 1;
            print("CurrentScreen.instance._iAdsOnScreenCount : " +
                CurrentScreen.instance._iAdsOnScreenCount);
            Instantiate(subScreenManager);
            Instantiate(subScreenManager2);
        }

        if (this.transform.name == "GameOverScreen(Clone)")
        {
            // Game over plays its sound and activates background full-screen ads. The Play button
            // later turns these off with Deactivate before a replay.
            SoundManager.Instance.PlaySFX("Sfx_GameOver");
            ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
        }

        if (this.transform.name == "DailyBonousScreen(Clone)")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
        }
	
        if (this.transform.name == "PenaltyScreen(Clone)" || 
                this.transform.name == "FreekickScreen(Clone)" || 
                this.transform.name == "ChallengeScreen(Clone)")
        {
            // The int overload of Random.Range excludes its upper bound, so value runs from 0 to 3
            // and each of the four crowd loops can be chosen. Every loop is set to 0.3 volume
            // right after it starts.
            int value = UnityEngine.Random.Range(0, 4);
            switch (value)
            {
                case 0:
                    SoundManager.Instance.PlayBGMusic("BGM_Crowd01");
                    SoundManager.Instance.mBGMusicPlayer.Volume = 0.3f;
                    break;
                case 1:
                    SoundManager.Instance.PlayBGMusic("BGM_Crowd02");
                    SoundManager.Instance.mBGMusicPlayer.Volume = 0.3f;
                    break;
                case 2:
                    SoundManager.Instance.PlayBGMusic("BGM_Crowd03");
                    SoundManager.Instance.mBGMusicPlayer.Volume = 0.3f;
                    break;
                case 3:
                    SoundManager.Instance.PlayBGMusic("BGM_Crowd04");
                    SoundManager.Instance.mBGMusicPlayer.Volume = 0.3f;
                    break;
            }
        }

        SetLoginStatusBtns();
        // CustomType is invoked by its name as a string after 0.02 seconds, so renaming that
        // method breaks the call without a compile error. The button toggles therefore run after
        // Start has returned.
        Invoke("CustomType", 0.02f);
    }
    /// <summary>
    /// Dispatches on the build type reported by ExternalInterfaceHandler. A value outside the three
    /// cases leaves the buttons as the prefab set them.
    /// </summary>
    private void CustomType()
    {
        switch (ExternalInterfaceHandler.Instance.BuildType)
        {
            case eEXTERNAL_Build_Type.Custom:
                CustomCondition();
                break;
            case eEXTERNAL_Build_Type.Premium:
                PremiumCondition();
                break;
            case eEXTERNAL_Build_Type.Free:
                FreeCondition();
                break;

        }
    }
    /// <summary>
    /// Custom builds hide the add-coins button on the menu and both selection screens, the
    /// leaderboard and achievements buttons on the menu, and the remove-ads button on the buy page.
    /// </summary>
    private void CustomCondition()
    {
        if (this.transform.name == "PenaltySelection(Clone)" || this.transform.name == "MainMenu(Clone)" || this.transform.name == "FreekickSelection(Clone)")
        {
            _GoCoinPlus.SetActive(false);
        }
        if (this.transform.name == "MainMenu(Clone)")
        {
            _GoLeaderBtn.SetActive(false);
            _GoAchievements.SetActive(false);
        }
        if (this.transform.name == "BuyPageScreen(Clone)")
        {
            _GoRemoveAds.SetActive(false);
        }
    }
    /// <summary>
    /// Premium builds show the add-coins, leaderboard and achievements buttons but still hide
    /// remove-ads on the buy page.
    /// </summary>
    private void PremiumCondition()
    {
        if (this.transform.name == "PenaltySelection(Clone)" || this.transform.name == "MainMenu(Clone)" || this.transform.name == "FreekickSelection(Clone)")
        {
            _GoCoinPlus.SetActive(true);
        }
        if (this.transform.name == "MainMenu(Clone)")
        {
            _GoLeaderBtn.SetActive(true);
            _GoAchievements.SetActive(true);
        }
        if (this.transform.name == "BuyPageScreen(Clone)")
        {
            _GoRemoveAds.SetActive(false);
        }
    }
    /// <summary>
    /// Free builds show the same buttons as Premium and leave the remove-ads button as the prefab
    /// set it. The buy-page branch only logs.
    /// </summary>
    private void FreeCondition()
    {
        if (this.transform.name == "PenaltySelection(Clone)" || this.transform.name == "MainMenu(Clone)" || this.transform.name == "FreekickSelection(Clone)")
        {
            _GoCoinPlus.SetActive(true);
        }
        if (this.transform.name == "MainMenu(Clone)")
        {
            _GoLeaderBtn.SetActive(true);
            _GoAchievements.SetActive(true);
        }
        if (this.transform.name == "BuyPageScreen(Clone)")
        {
            print("do nothing");
        }
    }

    
    void SetLoginStatusBtns()
    {
    }


    /// <summary>
    /// ButtonIndex 1, 2 or 3 picks the time, score or multiplier button by child name under this
    /// transform. A state of 0 marks it bought and any other state reverts it, and any other index
    /// does nothing. All four GUIItemButton textures and the texture drawn now get the same image,
    /// so hover or disabled states cannot show the old look. Example: (2, 0) sets ScorePowerUPState
    /// true and paints ScorePowerButton with _selectedTexture, and (2, 1) sets it false and
    /// restores _50coinsImage.
    /// </summary>
    private void changeButtonToSelected(int ButtonIndex,int state)
    {
        if (ButtonIndex == 1)
        {
            // transform.Find searches only this screen's own children, so the method only works on
            // the screen that holds the three power-up buttons.
            Transform timeButton = transform.Find("TimePowerButton");

            if (state == 0)
            {
                TimePowerUpState = true;
                // A chained assignment: every texture in the chain receives the value at its right
                // end.
                timeButton.GetComponent<GUIItemButton>()._texNormalState = timeButton.GetComponent<GUIItemButton>()._texSelectedState =
                    timeButton.GetComponent<GUIItemButton>()._texHoverState = timeButton.GetComponent<GUIItemButton>()._texDisabledState = _selectedTexture;
                timeButton.guiTexture.texture = _selectedTexture;
            }
            else
            {
                TimePowerUpState = false;
                timeButton.GetComponent<GUIItemButton>()._texNormalState = timeButton.GetComponent<GUIItemButton>()._texSelectedState =
                    timeButton.GetComponent<GUIItemButton>()._texHoverState = timeButton.GetComponent<GUIItemButton>()._texDisabledState = _50coinsImage;
                timeButton.guiTexture.texture = _50coinsImage;
            }
        }
        if (ButtonIndex == 2)
        {
            Transform scoreButton = transform.Find("ScorePowerButton");
            if (state == 0)
            {
                ScorePowerUPState = true;
                scoreButton.GetComponent<GUIItemButton>()._texNormalState = scoreButton.GetComponent<GUIItemButton>()._texSelectedState =
                    scoreButton.GetComponent<GUIItemButton>()._texHoverState = scoreButton.GetComponent<GUIItemButton>()._texDisabledState = _selectedTexture;
                scoreButton.guiTexture.texture = _selectedTexture;
            }
            else
            {
                ScorePowerUPState = false;
                scoreButton.GetComponent<GUIItemButton>()._texNormalState = scoreButton.GetComponent<GUIItemButton>()._texSelectedState =
                    scoreButton.GetComponent<GUIItemButton>()._texHoverState = scoreButton.GetComponent<GUIItemButton>()._texDisabledState = _50coinsImage;
                scoreButton.guiTexture.texture = _50coinsImage;
            }
        }
        if (ButtonIndex == 3)
        {
            Transform multiplierButton = transform.Find("MultiplierPowerButton");
            if (state == 0)
            {
                MultipliePowerState = true;
                multiplierButton.GetComponent<GUIItemButton>()._texNormalState = multiplierButton.GetComponent<GUIItemButton>()._texSelectedState =
                     multiplierButton.GetComponent<GUIItemButton>()._texHoverState = multiplierButton.GetComponent<GUIItemButton>()._texDisabledState = _selectedTexture;
                multiplierButton.guiTexture.texture = _selectedTexture;
            }
            else
            {
                MultipliePowerState = false;
                multiplierButton.GetComponent<GUIItemButton>()._texNormalState = multiplierButton.GetComponent<GUIItemButton>()._texSelectedState =
                     multiplierButton.GetComponent<GUIItemButton>()._texHoverState = multiplierButton.GetComponent<GUIItemButton>()._texDisabledState = _50coinsImage;
                multiplierButton.guiTexture.texture = _50coinsImage;
            }
        }

        

    }


    //fb subscreen callback
    public void OnSubScreenSelectedEvent(GUIItem item)
    {
        Debug.Log(item.name +"here");
    }



    /// <summary>
    /// Handles each clicked GUIItem by its name. Clicks are ignored unless the manager is Settled
    /// and has a screen manager, so taps during entry or exit animations do nothing. The branches
    /// are separate if statements, but each compares item.name with a different literal, so only
    /// one can run per click.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {

        if ((meState == eGUI_ITEMS_MANAGER_STATE.Settled) && (_screenManager != null))
        {
            // Time power-up. An unbought button charges powerUPCoinsdetuction when the balance
            // covers it, and a bought one refunds the same amount, so two taps leave the balance
            // unchanged. Example: with 120 coins and a fee of 50, the first tap leaves 70 and the
            // second restores 120.
            if (item.name == "TimePowerButton")
            {
                if (!TimePowerUpState)
                {
                    // An equal balance is enough: 50 coins buys a 50-coin power-up and leaves 0.
                    if (GameManager.instance.TotalGameCoin >= GameManager.instance.powerUPCoinsdetuction)
                    {
                        changeButtonToSelected(1, 0);
                        GameManager.instance.TotalGameCoin -= GameManager.instance.powerUPCoinsdetuction;
                        GameManager.instance.timepUp = TimePUP.TimePowerUP;
                        print("50deduct");
                    }
                    else
                    {
                        // Not enough coins: spawns the coin shop sub screen, closes any open
                        // SubScreenManager(Clone) and blocks this screen's input. BuyPageBack, or
                        // Escape on the buy page, turns input back on through the object named
                        // ScreenManager.
                        Instantiate(GameManager.instance.subScreenManager3);
                        if (GameObject.Find("SubScreenManager(Clone)") != null)
                        {
                            GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                        }
                        _screenManager.DisableInput();
                    }

                }
                else if (TimePowerUpState)
                {
                    changeButtonToSelected(1, 1);
                    print("50add");
                    // The refund mirrors the charge, and timepUp returns to none so no time
                    // power-up is pending.
                    GameManager.instance.TotalGameCoin += GameManager.instance.powerUPCoinsdetuction;
                    GameManager.instance.timepUp = TimePUP.none;

                }
                // The click sound plays after either path, including when the shop was opened for
                // lack of coins.
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");

            }
            // Same charge, refund and shop fallback as the time button, for the score power-up,
            // button index 2 and GameManager.instance.scorepUp.
            if (item.name == "ScorePowerButton")
            {
                if (!ScorePowerUPState)
                {
                    if (GameManager.instance.TotalGameCoin >= GameManager.instance.powerUPCoinsdetuction)
                    {
                        changeButtonToSelected(2, 0);
                        GameManager.instance.TotalGameCoin -= GameManager.instance.powerUPCoinsdetuction;
                        GameManager.instance.scorepUp = ScorePUP.ScorePowerUP;
                        print("50deduct");
                    }
                    else
                    {
                        Instantiate(GameManager.instance.subScreenManager3);
                        if (GameObject.Find("SubScreenManager(Clone)") != null)
                        {
                            GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                        }
                        _screenManager.DisableInput();
                    }



                }
                else if (ScorePowerUPState)
                {
                    print("true");
                    changeButtonToSelected(2, 1);
                    print("50add");
                    GameManager.instance.TotalGameCoin += GameManager.instance.powerUPCoinsdetuction;
                    GameManager.instance.scorepUp = ScorePUP.none;
                }
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            // Same charge, refund and shop fallback again, for the multiplier power-up, button
            // index 3 and GameManager.instance.multiplierpUp.
            if (item.name == "MultiplierPowerButton")
            {
                if (!MultipliePowerState)
                {
                    if (GameManager.instance.TotalGameCoin >= GameManager.instance.powerUPCoinsdetuction)
                    {
                        changeButtonToSelected(3, 0);
                        GameManager.instance.TotalGameCoin -= GameManager.instance.powerUPCoinsdetuction;
                        GameManager.instance.multiplierpUp = MultiplierPUP.MultiplierPowerUP;
                        print("50deduct");
                    }
                    else
                    {
                        Instantiate(GameManager.instance.subScreenManager3);
                        if (GameObject.Find("SubScreenManager(Clone)") != null)
                        {
                            GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                        }
                        _screenManager.DisableInput();
                    }

                }

                else if (MultipliePowerState)
                {
                    changeButtonToSelected(3, 1);
                    print("50add");
                    GameManager.instance.TotalGameCoin += GameManager.instance.powerUPCoinsdetuction;
                    GameManager.instance.multiplierpUp = MultiplierPUP.none;
                }
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }

            //main screen items
            if (item.name == "Penalty")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                GameManager.instance.resetValue();
                GameObject.Find("GameController").GetComponent<CountDown>().enabled = false;
                Camera.main.GetComponent<SmoothFollow>().enabled = false;
                _screenManager.LoadScreen("PenaltySelection");
                GameManager.instance.gameMode = GameMode.Penalty;
                GameObject.Find("left gloves").AddComponent<MeshCollider>();
                GameObject.Find("right gloves").AddComponent<MeshCollider>();
                GameObject.Find("left gloves").GetComponent<MeshCollider>().sharedMesh = GameManager.instance.leftglovesMesh;
                GameObject.Find("right gloves").GetComponent<MeshCollider>().sharedMesh = GameManager.instance.rightglovesMesh;
                GameObject.Find("left gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
                GameObject.Find("right gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
                // The goalkeeper is enabled but held still. Pause and Resume also set
                // IsGoalKeeperMove back to false.
                NewGoalkeeper.instance.IsGoalKeeperMove = false;
                NewGoalkeeper.instance.enabled = true;
            }
            // Same preparation as Penalty, but it loads FreekickSelection and sets
            // GameMode.Freekick. The gloves again get colliders from GameManager's meshes.
            if (item.name == "Freekick")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                GameManager.instance.resetValue();
                GameObject.Find("GameController").GetComponent<CountDown>().enabled = false;
                Camera.main.GetComponent<SmoothFollow>().enabled = false;
                _screenManager.LoadScreen("FreekickSelection");
                GameManager.instance.gameMode = GameMode.Freekick;

                GameObject.Find("left gloves").AddComponent<MeshCollider>();
                GameObject.Find("right gloves").AddComponent<MeshCollider>();
                GameObject.Find("left gloves").GetComponent<MeshCollider>().sharedMesh = GameManager.instance.leftglovesMesh;
                GameObject.Find("right gloves").GetComponent<MeshCollider>().sharedMesh = GameManager.instance.rightglovesMesh;
                GameObject.Find("left gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
                GameObject.Find("right gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
                NewGoalkeeper.instance.IsGoalKeeperMove = false;
                NewGoalkeeper.instance.enabled = true;
            }
            // Starts a timed challenge straight from the menu. It shows the top banner, hides the
            // gloves and destroys their colliders, disables the goalkeeper on the GoalkeeperAi
            // object, then loads CountDown3.
            if (item.name == "Challenges")
            {
                print("first enter .... ");
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);

                // transform.position returns a copy of the Vector3, so the shadow's position is
                // copied, x is set to 50, and the copy is written back a few lines later. Changing
                // pos alone would not move the shadow.
                Vector3 pos = GameObject.Find("football shadow").transform.position;
                pos.x = 50;
                GameObject.Find("left gloves").GetComponent<SkinnedMeshRenderer>().enabled = false;
                Destroy(GameObject.Find("left gloves").GetComponent<MeshCollider>());
                Destroy(GameObject.Find("right gloves").GetComponent<MeshCollider>());
                GameObject.Find("right gloves").GetComponent<SkinnedMeshRenderer>().enabled = false;

                // The goalkeeper is disabled here through the component on the GoalkeeperAi
                // object, while other branches go through NewGoalkeeper.instance.
                GameObject.Find("GoalkeeperAi").GetComponent<NewGoalkeeper>().enabled = false;
                GameObject.Find("football shadow").transform.position = pos;
                _screenManager.LoadScreen("CountDown3");
                // Any ball, targets or time power-up left from an earlier round are destroyed,
                // each only when GameObject.Find returns one. Unity's Destroy takes effect at the
                // end of the frame, so they still exist for the rest of this call.
                if (GameObject.Find("Football") != null)
                {
                    GameObject.Destroy(GameObject.Find("Football"));
                }
                if (GameObject.Find("TargetParent(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TargetParent(Clone)"));
                }
                if (GameObject.Find("TimePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TimePowerUp(Clone)"));
                }
                // Both sub screen managers that the selection screens spawned are closed if they
                // are still present.
                if (GameObject.Find("SubScreenManager(Clone)") != null)
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                {
                    GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                // Flick input and the countdown are turned on last. gameMode is set to Challenges
                // for the later Play, MenuButton and Share branches.
                FlickHandler.instance.enabled = true;
                GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                GameManager.instance.gameMode = GameMode.Challenges;

            }
            //game screen items

            if (item.name == "Back")
            {
                print("gameoverback");
                gameObject.GetComponent<GameOverLeaderBoardScript>().DestroyTable();
                GameManager.instance.timepUp = TimePUP.none;
                GameManager.instance.scorepUp = ScorePUP.none;
                GameManager.instance.multiplierpUp = MultiplierPUP.none;
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                // The CountDown component is disabled before the screens change.
                GameObject.Find("GameController").GetComponent<CountDown>().enabled = false;
                if (GameObject.Find("SubScreenManager(Clone)") != null)
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                {
                    GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("Football") != null)
                {
                    GameObject.Destroy(GameObject.Find("Football"));
                    print("mainmenu");
                }
                if (GameObject.Find("TargetParent(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TargetParent(Clone)"));
                }
                if (GameObject.Find("TimePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TimePowerUp(Clone)"));
                }
                if (GameObject.Find("ScorePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("ScorePowerUp(Clone)"));
                }
                if (GameObject.Find("MultiplierPowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("MultiplierPowerUp(Clone)"));
                }

                // Three independent checks on currentGameMode. Penalty and Freekick reset values
                // and reopen their selection screen, and Challenges goes to the menu. A mode that
                // matches none loads no screen, but the music below still changes.
                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                {
                    GameManager.instance.resetValue();
                    _screenManager.LoadScreen("PenaltySelection");
                }
                if (GameManager.instance.currentGameMode == GameMode.Freekick)
                {
                    GameManager.instance.resetValue();
                    _screenManager.LoadScreen("FreekickSelection");
                }
                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    _screenManager.LoadScreen("MainMenu");
                    // In Challenges the shadow is moved to x = 50 again, the same way the
                    // Challenges button does.
                    Vector3 pos = GameObject.Find("football shadow").transform.position;
                    pos.x = 50;
                    GameObject.Find("football shadow").transform.position = pos;
                }
                // Random.Range(0, 3) yields 0, 1 or 2, one for each menu track, so no other case
                // is needed.
                menuPageindex = UnityEngine.Random.Range(0, 3);
                switch (menuPageindex)
                {

                    case 0:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu01");
                        break;
                    case 1:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu02");
                        break;
                    case 2:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu03");
                        break;
                }
            }
            // Menu button. Like Back, it clears the power-up selections and gameplay leftovers,
            // but it loads MainMenu whatever the mode. It also sets the goalkeeper country back to
            // USA and both gloves to the first entry of glovestexture, which therefore needs at
            // least one texture.
            if (item.name == "MenuButton")
            {
                GameManager.instance.timepUp = TimePUP.none;
                GameManager.instance.scorepUp = ScorePUP.none;
                GameManager.instance.multiplierpUp = MultiplierPUP.none;
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                // The CountDown component is disabled before the leftovers are destroyed and the
                // menu loads.
                GameObject.Find("GameController").GetComponent<CountDown>().enabled = false;
                if (GameObject.Find("Football") != null)
                {
                    GameObject.Destroy(GameObject.Find("Football"));
                }
                if (GameObject.Find("TargetParent(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TargetParent(Clone)"));
                }
                if (GameObject.Find("TimePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TimePowerUp(Clone)"));
                }
                if (GameObject.Find("ScorePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("ScorePowerUp(Clone)"));
                }
                if (GameObject.Find("MultiplierPowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("MultiplierPowerUp(Clone)"));
                }

                _screenManager.LoadScreen("MainMenu");
                menuPageindex = UnityEngine.Random.Range(0, 3);
                switch (menuPageindex)
                {

                    case 0:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu01");
                        break;
                    case 1:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu02");
                        break;
                    case 2:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu03");
                        break;
                }
                NewGoalkeeper.instance.aiAsCountry = AIasCountry.USA;

                GameObject.Find("left gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[0];
                GameObject.Find("right gloves").transform.renderer.material.mainTexture = GameManager.instance.glovestexture[0];
                // This check reads gameMode, while the Back branch reads currentGameMode.
                if (GameManager.instance.gameMode == GameMode.Challenges)
                {
                    Vector3 pos = GameObject.Find("football shadow").transform.position;
                    pos.x = 50;
                    GameObject.Find("football shadow").transform.position = pos;
                }
            }

            //seleciton screen items
            if (item.name == "SellectionBack")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                if (GameObject.Find("SubScreenManager(Clone)") != null)
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                {
                    GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                _screenManager.LoadScreen("MainMenu");
                if (GameObject.Find("LockScreen(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("LockScreen(Clone)"));
                }
            }

            //pause screen items
            if (item.name == "Pause")
            {
                NewGoalkeeper.instance.IsGoalKeeperMove = false;

                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                SoundManager.Instance.GamePaused();
                GameEventManager.TriggerGamePause();
                FlickHandler.instance.enabled = false;
                CameraScript.instance.enabled = false;
                NewGoalkeeper.instance.enabled = false;
                // soccer may be null, so the ball's handler is only touched when a ball is
                // present.
                if (GameManager.instance.soccer != null)
                {
                    GameManager.instance.soccer.GetComponent<FlickItemHandler>().enabled = false;
                }

                // Only in Challenges mode is the CountDown told to freeze its time.
                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    GameObject.Find("GameController").GetComponent<CountDown>().ISTimeFreeze = true;
                }
                _screenManager.LoadScreen("PauseScreen");
                ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
            }
            // Reverses Pause: resumes audio, raises the resume event, re-enables input, camera,
            // goalkeeper and ball, then reloads the gameplay screen that matches currentGameMode.
            // IsGoalKeeperMove stays false, so the goalkeeper comes back standing still. The
            // Escape branch for PauseScreen repeats these steps.
            if (item.name == "Resume")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                SoundManager.Instance.GameResumed();
                GameEventManager.TriggerGameResume();
                FlickHandler.instance.enabled = true;
                CameraScript.instance.enabled = true;
                NewGoalkeeper.instance.enabled = true;
                NewGoalkeeper.instance.IsGoalKeeperMove = false;
                if (GameManager.instance.soccer != null)
                {
                    GameManager.instance.soccer.GetComponent<FlickItemHandler>().enabled = true;
                }
                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                {
                    _screenManager.LoadScreen("PenaltyScreen");
                }
                else if (GameManager.instance.currentGameMode == GameMode.Freekick)
                {
                    _screenManager.LoadScreen("FreekickScreen");
                }
                else if (GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    _screenManager.LoadScreen("ChallengeScreen");
                }
            }
            // settings screen items
            if (item.name == "MusicOn")
            {
                // The button's own name is stored as the SoccerMusic value before GameManager
                // re-reads the music state, so renaming the MusicOn or MusicOff item changes the
                // stored value.
                PlayerPrefs.SetString("SoccerMusic", item.name);
                GameManager.instance.CheckMusicState();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            if (item.name == "MusicOff")
            {
                PlayerPrefs.SetString("SoccerMusic", item.name);
                GameManager.instance.CheckMusicState();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            if (item.name == "SFXON")
            {
                // Sound effects use the same scheme under the key SoccerMusic2, storing SFXON or
                // SFXOFF and then calling CheckSFXState.
                PlayerPrefs.SetString("SoccerMusic2", item.name);
                GameManager.instance.CheckSFXState();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            if (item.name == "SFXOFF")
            {
                PlayerPrefs.SetString("SoccerMusic2", item.name);
                GameManager.instance.CheckSFXState();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            //fb subscreen btns
            if (item.name == "FBLConnect")
            {
                print("Connect");
                FBLoginClickedLeaderBoard();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }

            if (item.name == "Share")
            {
                // Share sends the current mode's score to the native share request. The click
                // sound plays after it.
                Share();
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
            }
            //loose game screen 
            if (item.name == "Play")
            {
			
                ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
                if (GameObject.Find("Football") != null)
                {

                    GameObject.Destroy(GameObject.Find("Football"));
                    print("mainmenu");
                }
                // The Find only checks that a game over screen exists. The table is removed
                // through the GameOverLeaderBoardScript on this object.
                if (GameObject.Find("GameOverScreen(Clone)") != null)
                {
                    gameObject.GetComponent<GameOverLeaderBoardScript>().DestroyTable();
                }
                


                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");

                GameManager.instance.resetValue();


                // A penalty replay costs an entry fee picked by the goalkeeper's country, and it
                // starts only when TotalGameCoin covers it. Example: with 300 coins and a fee of
                // 200, gameStart runs, PenaltyScreen loads and 100 coins remain. With 150 coins
                // the shop opens instead. The country checks are separate ifs, so a country
                // outside the seven listed starts nothing.
                if (GameManager.instance.gameMode == GameMode.Penalty)
                {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
                    print("penaltyplay");
                    NewGoalkeeper.instance.enabled = true;
                    #region create new goalkeeper ehen play agian is pressed

                    // England charges ukCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.ukCoinsdeduction)
                        {
                            // gameStart runs before the screen loads and before the fee is taken.
                            // Flick input and the countdown are switched on next, and then the
                            // leftover sub screen managers are closed.
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.ukCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Debug.Break();
                            // Shop path. The buy sub screen is spawned, and any
                            // SubScreenManager(Clone) is disabled rather than closed, so
                            // BuyPageBack can re-enable it with EnableScreen. This screen's input
                            // stays blocked until then.
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Colombia charges BrazlCoinsdeduction. Apart from the fee field, the steps
                    // match the England branch.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.BrazlCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.BrazlCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {

                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Argentina charges argtinaCoinsdeduction. Apart from the fee field, the steps
                    // match the England branch.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.argtinaCoinsdeduction)
                        {

                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.argtinaCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {

                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // France charges FrncCoinsdeduction. Apart from the fee field, the steps match
                    // the England branch.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.FrncCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.FrncCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();
                        }

                    }
                    // Germany charges germnyCoinsdeduction. Apart from the fee field, the steps
                    // match the England branch.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.germnyCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.germnyCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Spain charges spainCoinsdeduction. Apart from the fee field, the steps match
                    // the England branch.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.spainCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.spainCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // USA charges usaCoinsdeduction. MenuButton sets this country, so it is the
                    // one in effect after returning through the menu until another is chosen.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.USA)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.usaCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Penalty);
                            _screenManager.LoadScreen("PenaltyScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.usaCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    #endregion
                }
                else if (GameManager.instance.gameMode == GameMode.Freekick)
                {
                    // A free-kick replay uses the same per-country fees and shop fallback as the
                    // penalty replay. It calls gameStart with GameMode.Freekick and loads
                    // FreekickScreen instead.
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
                    NewGoalkeeper.instance.enabled = true;
                    #region create new goalkeeper when play agian is pressed


                    // England charges ukCoinsdeduction. With 80 coins and a fee of 100, the shop
                    // opens and no coins are taken.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.England)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.ukCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.ukCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Colombia charges BrazlCoinsdeduction, the same field the penalty replay
                    // uses.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Colombia)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.BrazlCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.BrazlCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Argentina charges argtinaCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Argentina)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.argtinaCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.argtinaCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // France charges FrncCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.France)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.FrncCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.FrncCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();
                        }

                    }
                    // Germany charges germnyCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Germany)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.germnyCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.germnyCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // Spain charges spainCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.Spain)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.spainCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.spainCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    // USA charges usaCoinsdeduction.
                    if (NewGoalkeeper.instance.aiAsCountry == AIasCountry.USA)
                    {
                        if (GameManager.instance.TotalGameCoin >= GameManager.instance.usaCoinsdeduction)
                        {
                            GameManager.instance.gameStart(GameMode.Freekick);
                            _screenManager.LoadScreen("FreekickScreen");
                            GameManager.instance.TotalGameCoin -= GameManager.instance.usaCoinsdeduction;
                            FlickHandler.instance.enabled = true;
                            GameObject.Find("GameController").GetComponent<CountDown>().IsActive = true;
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }
                            if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                            }

                        }
                        else
                        {
                            Instantiate(GameManager.instance.subScreenManager3);
                            if (GameObject.Find("SubScreenManager(Clone)") != null)
                            {
                                GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().DisableScreen();
                            }
                            _screenManager.DisableInput();

                        }

                    }
                    #endregion

                }
                else if (GameManager.instance.gameMode == GameMode.Challenges)
                {
                    // A challenge replay has no coin check. It shows the top banner, moves the
                    // shadow to x = 50, reloads CountDown3 and destroys the previous ball, targets
                    // and time power-up if they are found.
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
                    Vector3 pos = GameObject.Find("football shadow").transform.position;
                    pos.x = 50;
                    GameObject.Find("football shadow").transform.position = pos;
                    _screenManager.LoadScreen("CountDown3");
                    if (GameObject.Find("Football") != null)
                    {
                        GameObject.Destroy(GameObject.Find("Football"));
                    }
                    if (GameObject.Find("TargetParent(Clone)") != null)
                    {
                        GameObject.Destroy(GameObject.Find("TargetParent(Clone)"));
                    }
                    if (GameObject.Find("TimePowerUp(Clone)") != null)
                    {
                        GameObject.Destroy(GameObject.Find("TimePowerUp(Clone)"));
                    }

                }
            }

            //dailybonous screen item
            if (item.name == "CollectButton")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                print("dailyBonous");
                // The date is stored before the reward is paid, then the menu is loaded.
                DallyBonus.instances.storeCurrentDate();
                _screenManager.LoadScreen("MainMenu");
                int bonusDay = PlayerPrefs.GetInt("BounsSequence");
                print(bonusDay);
                // The reward is chosen by BounsSequence minus one. A stored 3 reaches case 2 and
                // adds 250, and a stored 6 adds 1000. Case 1 adds 100 plus CoinsInitialValue and
                // writes TotalGameCoin to PlayerPrefs. A stored value whose minus-one falls
                // outside 1 to 5, such as 0 or 1, adds nothing.
                switch (bonusDay - 1)
                {

                    case 1:
                        GameManager.instance.TotalGameCoin += 100;
                        GameManager.instance.TotalGameCoin += GameManager.instance.CoinsInitialValue;
                        PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                        break;
                    case 2:
                        GameManager.instance.TotalGameCoin += 250;
                        break;
                    case 3:
                        GameManager.instance.TotalGameCoin += 500;
                        break;
                    case 4:
                        GameManager.instance.TotalGameCoin += 750;
                        break;
                    case 5:
                        GameManager.instance.TotalGameCoin += 1000;
                        break;

                }



            }

            //ACHIVEMENTS & SCORE
            if (item.name == "Achievement")
            {
                print("Achievement");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // Achievement and score views are handed to the native side as requests with no
                // payload.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, string.Empty);

            }
            if (item.name == "HighScore")
            {
                print("HighScore");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty);

            }

            //BUY COIN SCREEN
            if (item.name == "AddCoins")
            {
                // Opens the coin shop over the current screen. It spawns the buy sub screen, hides
                // the cameras of the scroll list and the challenge leaderboard if they exist, and
                // blocks this screen's input; BuyPageBack undoes each step. A condition such as if
                // (GameObject.Find(...)) uses Unity's object-to-bool conversion as a null check.
                print("add coins");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                Instantiate(GameManager.instance.subScreenManager3);
                if (GameObject.Find("ScrollingScreen(Clone)"))
                {
                    GameObject.Find("ScrollingScreen(Clone)").GetComponent<Scrolling>().SetCameraVisble(false);
                }
                if (GameObject.Find("ChallengeSelection(Clone)"))
                {
                    GameObject.Find("ChallengeSelection(Clone)").GetComponent<LeaderBoardScript>().SetCameraVisble(false);

                }
                _screenManager.DisableInput();


            }

            if (item.name == "BuyPageBack")
            {

                // A count of 0 means the current screen uses the bottom banner, as the main menu
                // does, so that banner returns. Any other value, such as the 1 set by the
                // selection screens, brings back the top banner.
                if (CurrentScreen.instance._iAdsOnScreenCount == 0)
                {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);

                }
                else
                {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);

                }

                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // The cameras hidden by AddCoins are shown again, and a sub screen disabled on the
                // replay shop path is re-enabled.
                if (GameObject.Find("ScrollingScreen(Clone)"))
                {
                    GameObject.Find("ScrollingScreen(Clone)").GetComponent<Scrolling>().SetCameraVisble(true);
                }
                if (GameObject.Find("ChallengeSelection(Clone)"))
                {
                    GameObject.Find("ChallengeSelection(Clone)").GetComponent<LeaderBoardScript>().SetCameraVisble(true);
                }
                if (GameObject.Find("SubScreenManager(Clone)"))
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().EnableScreen();
                }

                // BuySubScreenmanager(Clone) is looked up without a null check, so this branch
                // needs the shop to be open. Input is re-enabled on the object named
                // ScreenManager, not through _screenManager.
                GameObject.Find("BuySubScreenmanager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                GameObject.Find("ScreenManager").GetComponent<ScreenManager>().EnableInput();
            }
            if (item.name == "BuyCoins1$")
            {
                print("BuyCoins1$");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");

                // Each buy button sends a product id as a string, with InAppPurchase as the
                // callback. The id decides the coins, not the dollar figure in the item name:
                // BuyCoins4$ sends "3" and is credited inAppValue[2].
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", InAppPurchase);
            }
            if (item.name == "BuyCoins2$")
            {

                print("BuyCoins2$");

                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", InAppPurchase);

            }
            if (item.name == "BuyCoins4$")
            {
                print("BuyCoins4$");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // Id "3" maps to inAppValue[2] in the callback.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", InAppPurchase);

            }
            if (item.name == "BuyCoins10$")
            {
                print("BuyCoins10$");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // Id "4" maps to inAppValue[3].
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", InAppPurchase);
            }
            if (item.name == "BuyCoins20$")
            {
                print("BuyCoins20$");
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // Id "5" maps to inAppValue[4].
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "5", InAppPurchase);
            }
            //free CoinS
            if (item.name == "BuyCoinsRate")
            {

                print("BuyCoinsRate");

                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                // BuyCoinsRate goes through the same consumable request with id "6", credited from
                // inAppValue[5].
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "6", InAppPurchase);
            }


        }

    }

    
    void SetLeaderBoard(String strKey)
    {
    }

    /// <summary>
    /// Shows the FbConnectText label only when val is false. Nothing happens when no active object
    /// has that name.
    /// </summary>
    public void SetFbConnectVisible(bool val)
    {
        print("setTabButtonVisible" + val);
        if (GameObject.Find("FbConnectText"))
        {
            GameObject.Find("FbConnectText").GetComponent<GUIText>().enabled = !val;
        }
    }
    /// <summary>
    /// Runs the optional callback first. Then, once the pause screen (argument "2") or game over
    /// screen (argument "3") has finished animating in, it asks the native side for a full-screen
    /// ad.
    /// </summary>
    public override void OnEntryAnimationCompleted()
	{
		if (_CallBack != null)
           _CallBack();
        if (this.transform.name == "PauseScreen(Clone)")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2"); 
        }
        if (this.transform.name == "GameOverScreen(Clone)")
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3"); 
        }
	}
	/// <summary>
	/// Back-key handling. Escape acts only when the manager is Settled and interaction is not
	/// disabled, and the screen this instance belongs to decides what it does. The branches repeat
	/// the matching buttons in OnSelectedEvent: Pause on gameplay screens, Resume on the pause
	/// screen, BuyPageBack on the shop, Back on game over and SellectionBack on the selection
	/// screens. The main menu sends a quit request.
	/// </summary>
	public override void checkUserButtonInput()
	{
        if (Input.GetKeyDown(KeyCode.Escape) && (meState == eGUI_ITEMS_MANAGER_STATE.Settled) && !itemManagerInteractionDisabled)
		{
            // Same steps as the Pause button.
            if (this.transform.name == "PenaltyScreen(Clone)" || this.transform.name == "FreekickScreen(Clone)" || this.transform.name == "ChallengeScreen(Clone)")
            {
                NewGoalkeeper.instance.IsGoalKeeperMove = false;
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                SoundManager.Instance.GamePaused();
                GameEventManager.TriggerGamePause();
                FlickHandler.instance.enabled = false;
                CameraScript.instance.enabled = false;
                NewGoalkeeper.instance.enabled = false;
                if (GameManager.instance.soccer != null)
                {
                    GameManager.instance.soccer.GetComponent<FlickItemHandler>().enabled = false;
                }
                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    GameObject.Find("GameController").GetComponent<CountDown>().ISTimeFreeze = true;
                }
                _screenManager.LoadScreen("PauseScreen");
                ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
			}
            // Same steps as the Resume button, reloading the gameplay screen for currentGameMode.
            if (this.transform.name == "PauseScreen(Clone)")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                SoundManager.Instance.GameResumed();
                GameEventManager.TriggerGameResume();
                FlickHandler.instance.enabled = true;
                CameraScript.instance.enabled = true;
                NewGoalkeeper.instance.enabled = true;
                NewGoalkeeper.instance.IsGoalKeeperMove = false;
                if (GameManager.instance.soccer != null)
                {
                    GameManager.instance.soccer.GetComponent<FlickItemHandler>().enabled = true;
                }
                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                {
                    _screenManager.LoadScreen("PenaltyScreen");
                }
                else if (GameManager.instance.currentGameMode == GameMode.Freekick)
                {
                    _screenManager.LoadScreen("FreekickScreen");
                }
                else if(GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    _screenManager.LoadScreen("ChallengeScreen");
                }
            }
            // Both halves restore the shop's hidden cameras, re-enable the sub screen and input,
            // and close BuySubScreenmanager(Clone), which must exist. They differ in the banner:
            // bottom when _iAdsOnScreenCount is 0 and top otherwise. The bottom banner is
            // requested after closing, and the top banner before.
            if (this.transform.name == "BuyPageScreen(Clone)")
            {
                print("back on shop");
                if (CurrentScreen.instance._iAdsOnScreenCount == 0)
                {
                    SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                    if (GameObject.Find("ScrollingScreen(Clone)"))
                    {
                        GameObject.Find("ScrollingScreen(Clone)").GetComponent<Scrolling>().SetCameraVisble(true);
                    }
                    if (GameObject.Find("ChallengeSelection(Clone)"))
                    {
                        GameObject.Find("ChallengeSelection(Clone)").GetComponent<LeaderBoardScript>().SetCameraVisble(true);
                    }
                    if (GameObject.Find("SubScreenManager(Clone)"))
                    {
                        GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().EnableScreen();
                    }
                    GameObject.Find("BuySubScreenmanager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                    GameObject.Find("ScreenManager").GetComponent<ScreenManager>().EnableInput();
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty);
                }
                else
                {
                    ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, string.Empty);
                    SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch");
                    if (GameObject.Find("ScrollingScreen(Clone)"))
                    {
                        GameObject.Find("ScrollingScreen(Clone)").GetComponent<Scrolling>().SetCameraVisble(true);
                    }
                    if (GameObject.Find("ChallengeSelection(Clone)"))
                    {
                        GameObject.Find("ChallengeSelection(Clone)").GetComponent<LeaderBoardScript>().SetCameraVisble(true);
                    }
                    if (GameObject.Find("SubScreenManager(Clone)"))
                    {
                        GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().EnableScreen();
                    }
                    GameObject.Find("BuySubScreenmanager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                    GameObject.Find("ScreenManager").GetComponent<ScreenManager>().EnableInput();

                }


            }

            if (this.transform.name == "MainMenu(Clone)")
            {
                // On the main menu, Escape asks the native side to quit the application.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, string.Empty);
            }

            // Matches the Back button with one difference in Challenges mode. It does not move the
            // shadow, and it instead replays the click, closes both sub screen managers again and
            // removes any LockScreen(Clone) before loading the menu.
            if (this.transform.name == "GameOverScreen(Clone)")
            {
                print("gameoverback");
                gameObject.GetComponent<GameOverLeaderBoardScript>().DestroyTable();
                GameManager.instance.timepUp = TimePUP.none;
                GameManager.instance.scorepUp = ScorePUP.none;
                GameManager.instance.multiplierpUp = MultiplierPUP.none;
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                GameObject.Find("GameController").GetComponent<CountDown>().enabled = false;
                if (GameObject.Find("SubScreenManager(Clone)") != null)
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                {
                    GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("Football") != null)
                {
                    GameObject.Destroy(GameObject.Find("Football"));
                    print("mainmenu");
                }
                if (GameObject.Find("TargetParent(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TargetParent(Clone)"));
                }
                if (GameObject.Find("TimePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("TimePowerUp(Clone)"));
                }
                if (GameObject.Find("ScorePowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("ScorePowerUp(Clone)"));
                }
                if (GameObject.Find("MultiplierPowerUp(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("MultiplierPowerUp(Clone)"));
                }
           
                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                {
                    GameManager.instance.resetValue();
                    _screenManager.LoadScreen("PenaltySelection");
                }
                if (GameManager.instance.currentGameMode == GameMode.Freekick)
                {
                    GameManager.instance.resetValue();
                    _screenManager.LoadScreen("FreekickSelection");
                }
                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                {
                    SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                    if (GameObject.Find("SubScreenManager(Clone)") != null)
                    {
                        GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                    }
                    if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                    {
                        GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                    }
                    _screenManager.LoadScreen("MainMenu");
                    if (GameObject.Find("LockScreen(Clone)") != null)
                    {
                        GameObject.Destroy(GameObject.Find("LockScreen(Clone)"));
                    }
                }
                // Same 0 to 2 random pick of menu music as the Back button.
                menuPageindex = UnityEngine.Random.Range(0, 3);
                switch (menuPageindex)
                {
                    
                    case 0:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu01");
                        break;
                    case 1:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu02");
                        break;
                    case 2:
                        SoundManager.Instance.PlayBGMusic("Bgm_Menu03");
                        break;
                }
            }
            // Same steps as SellectionBack, for either selection screen.
            if (this.transform.name == "PenaltySelection(Clone)" || this.transform.name == "FreekickSelection(Clone)")
            {
                SoundManager.Instance.PlaySFX("Sfx_MainButtonPunch(Low Vol )");
                if (GameObject.Find("SubScreenManager(Clone)") != null)
                {
                    GameObject.Find("SubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                if (GameObject.Find("FlagSubScreenManager(Clone)") != null)
                {
                    GameObject.Find("FlagSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
                }
                _screenManager.LoadScreen("MainMenu");
                if (GameObject.Find("LockScreen(Clone)") != null)
                {
                    GameObject.Destroy(GameObject.Find("LockScreen(Clone)"));
                }
            }

		}
	}
    void Share()
    {
        string url = "https://itunes.apple.com/us/app/soccer-flick-3d/id796328298?ls=1&mt=8";
        string subject = "Soccer Flick 3D";
        string SharingText = "Check out this cool Game!";
        string Message = "Flick the ball to have fun!!!";
        // The score sent depends on gameMode. string.Empty plus the number turns it into the
        // request's string argument. A mode other than the three sends nothing.
        if(GameManager.instance.gameMode == GameMode.Penalty)
        {
            Message = "Ha! I just scored " + GameManager.instance.PenaltyGoalScore + "in penalty on Soccer Flick. Beat me if you can!!! ";
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ShareScore, string.Empty + GameManager.instance.PenaltyGoalScore);
                
        }
        else if( GameManager.instance.gameMode == GameMode.Freekick)
        {
            Message = "Ha! I just scored " + GameManager.instance.FreekickGoalScore + "in freekick on Soccer Flick. Beat me if you can!!!";
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ShareScore, string.Empty + GameManager.instance.FreekickGoalScore);
        }
        else if (GameManager.instance.gameMode == GameMode.Challenges)
        {
            Message = "Ha! I just scored " + GameManager.instance.ChallengeGoalScore + "in Time Attack on Soccer Flick. Beat me if you can!!!";
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ShareScore, string.Empty + GameManager.instance.ChallengeGoalScore);
        }

    }
    private void FBLoginClickedLeaderBoard()
    {
        mbShowLeaderBoard = true;
    }
    public override void OnExitAnimationCompleted() 
    {
    }
    private IEnumerator InitializeScrollScreen()
    {
        yield return new WaitForSeconds(0.2f);
        Instantiate(GameManager.instance.scrollingSubScreen);
    }
    /// <summary>
    /// Callback for the purchase requests sent by the buy buttons. Coins are granted only for
    /// InAppConsumable results whose status is exactly "true". A different status or an unknown id
    /// changes nothing. Ids "1" to "6" map to inAppValue[0] to inAppValue[5], so that array needs
    /// six entries, and each credited total is saved to PlayerPrefs under TotalGameCoin.
    /// </summary>
    void InAppPurchase(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
    {
        print("InAppPurchase().....Data Received..." + receivedStatus);
        switch (reqType)
        {
            case eEXTERNAL_REQ_TYPE.InAppConsumable:
                {
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                            {
                                print("InAppConsumable: Request 1 completed");
                                // Example: with 100 coins and inAppValue[0] equal to 500, the
                                // total becomes 600 before it is saved.
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[0];
                                // The first purchase made while this buy page is open hides
                                // RemoveAdsText and records RemoveAdsText = 1 and Addremove =
                                // "false". Start reads these on later visits to keep the label
                                // hidden. Setting Addremove false here stops the block from
                                // running again on this instance.
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                // This case saves after the remove-ads block and the others save
                                // before it. The saved total is the same either way.
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                }
                                break;

                            case "2":
                            {
                                print("InAppConsumable: Request 2 completed");
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[1];
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                }
                                break;

                            case "3":
                            {
                                print("InAppConsumable: Request 3 completed");
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[2];
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                }
                                break;

                            case "4":
                            {
                                print("InAppConsumable: Request 4 completed");
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[3];
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                }
                                break;

                            case "5":
                            {
                                print("InAppConsumable: Request 5 completed");
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[4];
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                }
                                break;

                            case "6":
                            {
                                print("InAppConsumable: Request 6 completed");
                                GameManager.instance.TotalGameCoin += GameManager.instance.inAppValue[5];
                                PlayerPrefs.SetInt("TotalGameCoin", GameManager.instance.TotalGameCoin);
                                if (this.transform.name == "BuyPageScreen(Clone)" && Addremove)
                                {
                                    GameObject.Find("RemoveAdsText").SetActive(false);
                                    Addremove = false;
                                    PlayerPrefs.SetInt("RemoveAdsText", 1);
                                    PlayerPrefs.SetString("Addremove", "false");
                                }
                                }
                                break;

                        }
                    }
                }
                break;

            // Non-consumable results are only logged, and no coins change.
            case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                {
                    if (receivedStatus == "true")
                    {
                        switch (requestedId)
                        {
                            case "1":
                            {
                                print("InAppNonConsumable: Request 1 completed");
                                }
                                break;

                            case "2":
                            {
                                print("InAppNonConsumable: Request 1 completed");
                                }
                                break;
                            case "3":
                            {
                                    break;
                                }
                        }
                    }
                }
                break;

            default:
                // Any other request type is logged as invalid and ignored.
                print("InAppPurchase()....Invalid received Data");
                break;
        }
    }

}
