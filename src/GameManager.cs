/*
 * Runs each round of a flick-to-shoot football game and exposes itself through the static
 * instance. gameStart records the mode and calls GenerateFootball. For every new ball,
 * GenerateFootball resets the goalkeeper, calls ballArrangement to pick the used ball icon that
 * Update then shrinks, places the camera and ball for that mode, and gives the ball to
 * FlickHandler and the keeper. It also shifts the keeper according to the shot angle. On the
 * GameOver event it counts toward a rate-app request, loads the game-over screen after a delay,
 * writes that mode's score, attempts, best combo and coins, and saves the running coin total to
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	public Texture[] ballsTexture;
	private LevelManager levelManager;
	private FlickHandler flickHandler;
	public Transform generationPoint;
	private GameObject mygameObject;

	public Football football;
	public GameObject soccer;

	/// <summary>
	/// Assigned in Awake, so other scripts can reach it from Start onward; if several GameManagers
	/// exist, the last one to wake wins.
	/// </summary>
	public static GameManager instance;

	[System.Serializable]
	public class SelectedGame{
		public int[] selectedChallageIndex;
	}

	public GameObject gui;
	public GameObject MainCamera;
	public GameObject goalPostMidPoint;
	public GameObject leftPoll;
	public GameObject rightPoll;
	public GameObject penaltyposition;
	public GameObject goalkeeperAI;
	public float currenAngle;
	public GameObject targetChallenge;
	public GameObject challegGenPoint;

	/// <summary>
	/// Penalty and free-kick rounds spawn a ball only while this is above 0 and trigger game over
	/// when it is 0; resetValue puts it back to 5, which matches the five icons Ball0 to Ball4 in
	/// ballArrangement.
	/// </summary>
	private int ballCount = 5;
	private int penaltyGoalScore;
	private int freekickGoalScore;
	private int challengeGoalScore;
	public int PenaltyGoalScore{
		get{return penaltyGoalScore;}
		set{penaltyGoalScore = value;}
	}
	public int FreekickGoalScore{
		get{return freekickGoalScore;}
		set{freekickGoalScore = value;}
	}
	public int ChallengeGoalScore{
		get{return challengeGoalScore;}
		set{challengeGoalScore = value;}
	}

	public int BallCount{
		get{return ballCount;}
		set{ballCount = value;}
	}

	public int penaltyAttempts;
	public int freekickAttempts;
	public int challengeAttempts;
	
	public int penaltyCombo;
	public int freekickCombo;
	public int challengeCombo;
	
	public int penaltyhighestCombo;
	public int freekickhighestCombo;
	public int challengehighestCombo;
	
	/// <summary>
	/// GameValueDelay multiplies the penalty and free-kick goal scores by these per-goal rates; the
	/// challenge payout is computed as half the challenge score.
	/// </summary>
	private int penaltyCoinsCollected = 10;
	private int freekickCoinsCollected = 10;
	private int challengeCoinsCollected = 100;
	
	public Texture[] glovestexture; 
	public Mesh leftglovesMesh;
	public Mesh rightglovesMesh;

	/// <summary>
	/// Running coin total that GameValueDelay adds each game's coins to and writes to the
	/// PlayerPrefs key TotalGameCoin; resetValue leaves it untouched.
	/// </summary>
	private int TotalCoins;
	private int COINSINITIALVALUE = 150;
	public int CoinsInitialValue{
		get{return COINSINITIALVALUE;}
	}
	public int TotalGameCoin{
		get{return TotalCoins;}
		set{TotalCoins = value;}
	}

	public int usaCoinsdeduction;
	public int ukCoinsdeduction;
	public int BrazlCoinsdeduction;
	public int argtinaCoinsdeduction;
	public int FrncCoinsdeduction;
	public int germnyCoinsdeduction;
	public int spainCoinsdeduction;
	
	private int gameCoins;
	
	public SelectedGame selectedGame;

	public GameMode gameMode;
	public GameMode currentGameMode;

	/// <summary>
	/// Each counts cleared target sets for its power-up type; GenerateFootball spawns the matching
	/// prefab when a counter reaches 2, 3 or 4 and resets it to 0.
	/// </summary>
	private int timePowerupCounter;
	private int scorePowerUPCounter;
	private int multiplierUPCounter;

	public GameObject timepwUPPref;
	public GameObject scorePwUPPref;
	public GameObject multiplierPUPPref;

	public int powerUPCoinsdetuction = 50;
	public TimePUP timepUp;
	public ScorePUP scorepUp;
	public MultiplierPUP multiplierpUp;

	public bool isMultiplierActive;

	/// <summary>
	/// Incremented once per game over; Update starts the rate request when it exceeds 12, that is
	/// on the 13th game over, then resets it to 0.
	/// </summary>
	private int rateAppCounter;
	private int RATEAPPVALUE = 12;

	public GameObject _PopUpSubScreenPrefab;

	public GameObject subScreenManager3;
	public GameObject scrollingSubScreen;

	//ballscalling-for deactive ball when ball count 
	public GameObject BallScalling;
	/// <summary>
	/// Set by ballArrangement when an icon is chosen and cleared by Update once that icon's x scale
	/// reaches 0.
	/// </summary>
	private bool isBallScalling;
	
	//Locked images
	public GameObject LockImage;
	public GameObject LockImagebzl;
	public GameObject LockImageargtina;
	public GameObject LockImagFrance;
	public GameObject LockImageGermany;
	public GameObject LockImagespain;

	//InApp value
	public int[] inAppValue;
	
	public int penaltyUsScore;
	public int penaltyUkScore;
	public int penaltyBrazilScore;
	public int penaltyArgentinaScore;
	public int penaltyFranceScore;
	public int penaltyGermanyScore;
	public int penaltySpainScore;
	public int freekickUsScore;
	public int freekickUkScore;
	public int freekickBrazilScore;
	public int freekickArgentinaScore;
	public int freekickFranceScore;
	public int freekickGermanyScore;
	public int freekickSpainScore;
	/// <summary>
	/// Finds its collaborators by tag and name, so it needs an object tagged MainCamera that
	/// carries FlickHandler and an object named GameController that carries LevelManager; the
	/// string GetComponent with as leaves the field null when either is missing.
	/// </summary>
	void Awake()
	{
		instance = this;
		mygameObject = this.gameObject;
		flickHandler = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("FlickHandler") as FlickHandler;
		levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;
		CheckMusicState ();
		CheckSFXState ();
		
	}
	/// <summary>
	/// Subscribes to the static game events here and unsubscribes in OnDestroy, so a destroyed
	/// manager is not called by later events. The RemoveAds object is hidden only when the stored
	/// flag is exactly 2, and GameObject.Find sees only active objects.
	/// </summary>
	void Start(){
		GameEventManager.GameStart += GameStart;
		GameEventManager.GameOver += GameOver;
				if(PlayerPrefs.GetInt("isAddRemoved") == 2){
			if(GameObject.Find("RemoveAds")!=null){
				GameObject.Find("RemoveAds").SetActive(false);
			}
		}
	}
	void OnDestroy(){
		GameEventManager.GameStart -= GameStart;
		GameEventManager.GameOver -= GameOver;
	}
	/// <summary>
	/// A missing key reads back as an empty string, so the first run stores MusicOn and leaves
	/// music unmuted; any stored value other than MusicOn, for example MusicOff, mutes the
	/// background player.
	/// </summary>
	public void CheckMusicState(){
			
			if(PlayerPrefs.GetString("SoccerMusic") == string.Empty)
			{
				PlayerPrefs.SetString("SoccerMusic","MusicOn");
			}
			string musicValue =  PlayerPrefs.GetString("SoccerMusic");
			
			if(musicValue == "MusicOn"){	
				SoundManager.Instance.mBGMusicPlayer.SetMute(false);
			}
			else{
				SoundManager.Instance.mBGMusicPlayer.SetMute(true);
			}
			
	}
	
	/// <summary>
	/// Works like CheckMusicState on its own key: the first run defaults to SFXON, and any other
	/// stored value mutes the sound-effects player.
	/// </summary>
	public void CheckSFXState(){
			if(PlayerPrefs.GetString("SoccerMusic2") == string.Empty)
			{
				PlayerPrefs.SetString("SoccerMusic2","SFXON");
			}
			string sfxValue =  PlayerPrefs.GetString("SoccerMusic2");
			
			if(sfxValue == "SFXON"){	
				SoundManager.Instance.mSoundFXPlayer.SetMute(false);
			}
			else{
				SoundManager.Instance.mSoundFXPlayer.SetMute(true);
			}
			
	}	
	/// <summary>
	/// Defaults the key to FBConnect on first use and only logs which state is stored; it changes
	/// no other state.
	/// </summary>
	public void fbConnection(){
			if(PlayerPrefs.GetString("fbConnect") == string.Empty)
			{
				PlayerPrefs.SetString("fbConnect","FBConnect");
			}
			string fbConectionValue =  PlayerPrefs.GetString("fbConnect");
			
			if(fbConectionValue == "FBConnect"){	
				Debug.Log ("FBConnected");
			}
			else{
				Debug.Log ("FBdisconnect");
			}
			
	}
	
	/// <summary>
	/// currentGameMode must be set before GenerateFootball, because ballArrangement inside it reads
	/// the field. The parameter hides the gameMode field, which is not assigned here.
	/// </summary>
	public void gameStart(GameMode gameMode){
		switch (gameMode) {
			case GameMode.Practice:
			Debug.Log("practice");
			currentGameMode = gameMode;
			GenerateFootball(gameMode);
			break;
			case GameMode.Penalty:
			Debug.Log ("Penalty");
			currentGameMode = gameMode;
			GenerateFootball(gameMode);
			// The penalty camera position is set here and not in GenerateFootball, whose Penalty
			// branch sets only the camera rotation, so later penalty balls keep this position.
			Vector3 camerapos = MainCamera.transform.position;
			camerapos.x = 0f;
			camerapos.y = 3.903f;
			camerapos.z = -26.20803f;
			MainCamera.transform.position = camerapos;
			MainCamera.GetComponent<PenaltyCamera>().enabled = true;

			break;
			case GameMode.Freekick:
			Debug.Log ("Freekick");
			currentGameMode = gameMode;
			GenerateFootball(gameMode);
			break;
			case GameMode.Challenges:
			// The target set is created before GenerateFootball so that its TargetParent(Clone)
			// lookup finds a set on the first challenge ball.
			Instantiate(targetChallenge);
			currentGameMode = gameMode;
			GenerateFootball(gameMode);
			gameObject.GetComponent<CountDown>().IsActive = true;
			break;
		}
	}
	
	/// <summary>
	/// Called for every ball, and stops the keeper's movement and plays idle before the new ball
	/// appears. Any open PopUPSubScreen clone, such as the last-ball popup, is closed here.
	/// </summary>
	public void GenerateFootball(GameMode gameMode){
		NewGoalkeeper.instance.animation.Play("idle");
		NewGoalkeeper.instance.animationTime = 5f;
		NewGoalkeeper.instance.isAnimation = true;
		NewGoalkeeper.instance.isholdingAnimation = true;
		NewGoalkeeper.instance.IsGoalKeeperMove = false;
				
		if(GameObject.Find("PopUPSubScreen(Clone)")!= null){
			GameObject.Find("PopUPSubScreen(Clone)").GetComponent<ScreenManager>().closeScreenManager();
		}

		//calling function for balldetuction
		ballArrangement();
		
		goalkeeperAI.GetComponent<NewGoalkeeper>().catchValue = 0;
		
		// A target set with no children left counts as cleared: it is replaced with a fresh one,
		// and each power-up whose enum value is set gains one toward its threshold. For example,
		// with the time power-up active, clearing two sets spawns timepwUPPref and resets its
		// counter.
		if(GameObject.Find("TargetParent(Clone)")!= null){
			if(GameObject.Find("TargetParent(Clone)").transform.childCount == 0){
				Destroy(GameObject.Find("TargetParent(Clone)").gameObject);
				Instantiate(targetChallenge);
				if(timepUp == TimePUP.TimePowerUP)
				{
					timePowerupCounter++;
				}
				
				if(scorepUp == ScorePUP.ScorePowerUP)
				{
					print ("Score up 100");
					scorePowerUPCounter++;
				}
				if(multiplierpUp == MultiplierPUP.MultiplierPowerUP)
				{
					multiplierUPCounter++;
				}
			}
			// The thresholds are checked on every ball while a target set exists, not only on the
			// ball that cleared it.
			if(timePowerupCounter == 2)
			{
				Instantiate(timepwUPPref);
				timePowerupCounter = 0;
			}
			if(scorePowerUPCounter == 3)
			{
				Instantiate(scorePwUPPref);
				scorePowerUPCounter = 0;
			}
			if(multiplierUPCounter == 4)
			{
				Instantiate(multiplierPUPPref);
				multiplierUPCounter = 0;
			}
		}
		// Practice and Challenges always spawn a ball; Penalty and Freekick spawn one only while
		// balls remain and raise game over once ballCount is 0.
		switch (gameMode){
			case GameMode.Practice:
				if(NewGoalkeeper.instance!=null){
					goalkeeperAI.transform.eulerAngles = NewGoalkeeper.instance.initialGoalkeperRotation;
				}
				Vector3 camerapos = MainCamera.transform.position;
				camerapos.x = 0f;
				camerapos.y = 0.24f;
				camerapos.z = -22.77f;
				MainCamera.transform.position = camerapos;
						MainCamera.transform.eulerAngles = MainCamera.GetComponent<camera>().cameraInitialRotation;
				levelManager.Position(GameMode.Practice);
				// Every mode spawns FootballPrefabs[0]; the ball's look comes from the texture
				// applied after the switch.
				soccer = Instantiate(FootballPrefabs[0], generationPoint.position, Quaternion.identity) as GameObject;

				goalkeeperAI.GetComponent<NewGoalkeeper>().soccer = soccer;
				break;
			
			case GameMode.Penalty:
				if(NewGoalkeeper.instance!=null){
					goalkeeperAI.transform.eulerAngles = NewGoalkeeper.instance.initialGoalkeperRotation;
				}
				MainCamera.transform.eulerAngles = MainCamera.GetComponent<camera>().cameraInitialRotation;
				if(ballCount >0){	
					soccer = Instantiate(FootballPrefabs[0], penaltyposition.transform.position, Quaternion.identity) as GameObject;
					goalkeeperAI.GetComponent<NewGoalkeeper>().soccer = soccer;
				}
				if(ballCount == 0){
					GameEventManager.TriggerGameOver();

				}
				break;
				
			case GameMode.Freekick:
				if(NewGoalkeeper.instance!=null){
					goalkeeperAI.transform.eulerAngles = NewGoalkeeper.instance.initialGoalkeperRotation;
				}
				Vector3 camerapos1 = MainCamera.transform.position;
				camerapos1.x = 0f;
				camerapos1.y = 0.24f;
				camerapos1.z = -22.77f;
				MainCamera.transform.position = camerapos1;
				MainCamera.transform.eulerAngles = MainCamera.GetComponent<camera>().cameraInitialRotation;
				levelManager.Position(GameMode.Freekick);
				if(ballCount >0){	
					soccer = Instantiate(FootballPrefabs[0], generationPoint.position, Quaternion.identity) as GameObject;
					Vector3 genpoint = soccer.transform.position;
					// The spawned ball is lowered to a fixed height, overriding the height of the
					// generation point.
					genpoint.y =-1.03002f;
					soccer.transform.position = genpoint;
					goalkeeperAI.GetComponent<NewGoalkeeper>().soccer = soccer;
				}
				if(ballCount == 0){
					GameEventManager.TriggerGameOver();
				}
				break;
				case GameMode.Challenges:
				Camera.main.GetComponent<SmoothFollow>().enabled = true;
				if(NewGoalkeeper.instance!=null){
					goalkeeperAI.transform.eulerAngles = NewGoalkeeper.instance.initialGoalkeperRotation;
				}
							MainCamera.transform.eulerAngles = MainCamera.GetComponent<camera>().cameraInitialRotation;
				
				// The challenge spawn point takes the camera's initial rotation and a fixed height
				// before the ball is created from it.
				challegGenPoint.transform.eulerAngles = MainCamera.GetComponent<camera>().cameraInitialRotation;
				Vector3 genPoint = challegGenPoint.transform.position;
				genPoint.y = -0.1f;
				challegGenPoint.transform.position = genPoint;
				levelManager.Position(GameMode.Challenges);
				
				soccer = Instantiate(FootballPrefabs[0], challegGenPoint.transform.position, Quaternion.identity) as GameObject;
				Vector3 ballPos = soccer.transform.position;
				ballPos.y =-1.03002f;
				soccer.transform.position = ballPos;
				goalkeeperAI.GetComponent<NewGoalkeeper>().soccer = soccer;
				
				if(CountDown.instance != null){
					// Above 70 the gloves get mesh colliders and become visible and the keeper
					// script is enabled; below 70 all of that is removed. At exactly 70 neither
					// branch runs, and the gloves keep their previous state.
					if(CountDown.instance.CountDownNumberSET > 70f){
						Debug.Log ("GoalkeeperEnable");
						GameObject.Find("left gloves").AddComponent<MeshCollider>();
						GameObject.Find("right gloves").AddComponent<MeshCollider>();
						GameObject.Find("left gloves").GetComponent<MeshCollider>().sharedMesh = instance.leftglovesMesh;
						GameObject.Find("right gloves").GetComponent<MeshCollider>().sharedMesh = instance.rightglovesMesh;
						GameObject.Find("left gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
						GameObject.Find("right gloves").GetComponent<SkinnedMeshRenderer>().enabled = true;
						NewGoalkeeper.instance.IsGoalKeeperMove = false;
						GameObject.Find("GoalkeeperAi").GetComponent<NewGoalkeeper>().enabled = true;
					}
					if(CountDown.instance.CountDownNumberSET < 70f){
						GameObject.Find("left gloves").GetComponent<SkinnedMeshRenderer>().enabled = false;
						Destroy(GameObject.Find("left gloves").GetComponent<MeshCollider>());
						Destroy(GameObject.Find("right gloves").GetComponent<MeshCollider>());
						GameObject.Find("right gloves").GetComponent<SkinnedMeshRenderer>().enabled = false;
						GameObject.Find("GoalkeeperAi").GetComponent<NewGoalkeeper>().enabled = false;
					}
				}
				break;
				
		}		
		// The flick input is put back to idle and pointed at the new ball, which is renamed
		// Football and textured from ballsTexture using FlickHandler's ballIndex.
		flickHandler.setStatus(eFLICK_STATUS.Ildle);
		FlickHandler.instance.gamestart = true;
		soccer.renderer.material.SetTexture("_MainTex",ballsTexture[FlickHandler.instance.ballIndex]);
		soccer.transform.name = "Football";
		FlickHandler.instance._flickItemGO = soccer;
	
		// The angle is measured between the world back direction and the line from the goal
		// midpoint to the ball, so a ball lined up with the goal along that axis gives about 0
		// degrees.
		Vector3 targetDir = soccer.transform.position - goalPostMidPoint.transform.position; 
		float angle = Vector3.Angle(-Vector3.forward, targetDir); 
		currenAngle = angle;

		// tan(90 - angle) is the cotangent of the angle. It pulls the keeper off his line. At 45
		// degrees the shift is 1, at 60 it is about 0.58, and at the 22.5 cut-off it is about 2.41.
		float lineShift = Mathf.Tan ((90 - angle) * Mathf.Deg2Rad);
				
		// Shots wider than 22.5 degrees move the keeper 2 units toward the ball's side and off his
		// line by lineShift. Past 90 degrees the tangent turns negative: at 120 degrees it is
		// about -0.58, so z grows by 0.58.
		if(soccer.transform.position.x > goalkeeperAI.transform.position.x && angle >22.5f){
			if(NewGoalkeeper.instance != null){
				goalkeeperAI.transform.position = new Vector3(NewGoalkeeper.instance.initialGoalkeeperPos.x +2f,
				                                              NewGoalkeeper.instance.initialGoalkeeperPos.y,
				                                              NewGoalkeeper.instance.initialGoalkeeperPos.z - lineShift);
				// The integer Random.Range excludes its upper bound, so the right side picks wave
				// point 1 or 2 and the left side picks 0 or 1.
				NewGoalkeeper.instance.currentAIPos = NewGoalkeeper.instance.WavePoints[Random.Range(1,3)].position;
			}
		}
		else if(soccer.transform.position.x < goalkeeperAI.transform.position.x && angle >22.5f){
			if(NewGoalkeeper.instance != null){
				goalkeeperAI.transform.position = new Vector3(NewGoalkeeper.instance.initialGoalkeeperPos.x - 2f,
				                                              NewGoalkeeper.instance.initialGoalkeeperPos.y,
				                                              NewGoalkeeper.instance.initialGoalkeeperPos.z - lineShift);
				NewGoalkeeper.instance.currentAIPos = NewGoalkeeper.instance.WavePoints[Random.Range(0,2)].position;
			}
		}
		
		else{
			// Narrow angles, and a ball level with the keeper's x, put the keeper back on his
			// initial position.
			if(NewGoalkeeper.instance != null){
				goalkeeperAI.transform.position = NewGoalkeeper.instance.initialGoalkeeperPos;
			}
		}
	}
	
	void GameStart(){
		Debug.Log("GameStart");
	}
	
	/// <summary>
	/// Handler for GameEventManager.GameOver. It counts toward the rate request and starts the
	/// screen and score chain. It also stops the keeper animation and moves the football shadow to
	/// x 50.
	/// </summary>
	void GameOver(){
		rateAppCounter++;
		StartCoroutine(DelayTime());
		NewGoalkeeper.instance.isAnimation = false;
		NewGoalkeeper.instance.callingAnimation(false);
		Vector3 pos =GameObject.Find("football shadow").transform.position;
		pos.x = 50f;
		GameObject.Find("football shadow").transform.position = pos;
	}

	/// <summary>
	/// Clears per-game scores, combos, attempts and power-up counters, and restores five balls;
	/// TotalCoins and rateAppCounter are kept. It dereferences NewGoalkeeper.instance, so the
	/// keeper must exist when it is called.
	/// </summary>
	public void resetValue(){
		ballCount = 5;
		penaltyGoalScore = 0;
		freekickGoalScore = 0;
		challengeGoalScore = 0;
		penaltyCombo = 0;
		freekickCombo = 0;
		challengeCombo = 0;
		penaltyAttempts = 0;
		freekickAttempts = 0;
		challengeAttempts = 0;
		penaltyhighestCombo = 0;
		freekickhighestCombo = 0;
		challengehighestCombo = 0;
		timePowerupCounter = 0;
		scorePowerUPCounter = 0;
		multiplierUPCounter = 0;
		NewGoalkeeper.instance.goalhappening = 0;
		penaltyUsScore = 0;
		 penaltyUkScore = 0;
		 penaltyBrazilScore = 0;
		 penaltyArgentinaScore = 0;
		 penaltyFranceScore = 0;
		 penaltyGermanyScore = 0;
		 penaltySpainScore = 0;
		 freekickUsScore = 0;
		 freekickUkScore = 0;
		 freekickBrazilScore = 0;
		 freekickArgentinaScore = 0;
		 freekickFranceScore = 0;
		 freekickGermanyScore = 0;
		 freekickSpainScore = 0;
	}

	/// <summary>
	/// Waits 1 second, loads GameOverScreen, then starts GameValueDelay, so the values appear about
	/// 1.5 seconds after game over.
	/// </summary>
	IEnumerator DelayTime()
	{	
		yield return new WaitForSeconds(1f);
		GameObject.Find("ScreenManager").GetComponent<ScreenManager>().LoadScreen("GameOverScreen");
		StartCoroutine(GameValueDelay());
	}
	/// <summary>
	/// Values are written only if the loaded screen clone can be found by name at that moment.
	/// </summary>
	IEnumerator GameValueDelay()
	{	
		yield return new WaitForSeconds (0.5f);
		if(GameObject.Find("GameOverScreen(Clone)") != null){
				// Every country branch writes the same penalty score, so the text is the same for
				// any of the seven; for a country outside them the score text is not written.
				if(currentGameMode == GameMode.Penalty){
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.USA ){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.England){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Colombia){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Argentina){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.France){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Germany){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Spain){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = penaltyGoalScore.ToString();
				}

				GameObject.Find("GameOver Attempt").GetComponent<GUIText>().text = penaltyAttempts.ToString();
				GameObject.Find("GameOver combo").GetComponent<GUIText>().text = penaltyhighestCombo.ToString();
				// Coins are goals times 10, so 4 goals earn 40; they are added to TotalCoins and
				// saved at once, and the score goes out with a 1_ prefix.
				int Coins = PenaltyGoalScore * penaltyCoinsCollected;
				gameCoins = Coins;
				GameObject.Find("GameOver Coins").GetComponent<GUIText>().text = Coins.ToString();
				TotalCoins = TotalCoins + gameCoins;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "1_" + penaltyGoalScore , null);
				PlayerPrefs.SetInt("TotalGameCoin",TotalCoins);
				
				// Shows the fixed coin requirement tied to the current keeper's country.
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.USA ){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "25 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.England){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "50 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Colombia){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "100 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Argentina){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "200 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.France){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "400 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Germany){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "800 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Spain){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "1000 Required";
				}
				
			}
			if(currentGameMode == GameMode.Freekick){
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.USA ){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.England){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Colombia){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Argentina){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.France){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Germany){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}
				else if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Spain){
					GameObject.Find("GameOver Score").GetComponent<GUIText>().text = freekickGoalScore.ToString();
				}

				GameObject.Find("GameOver Attempt").GetComponent<GUIText>().text = freekickAttempts.ToString();
				GameObject.Find("GameOver combo").GetComponent<GUIText>().text = freekickhighestCombo.ToString();
				// Same payout as penalties, at 10 coins per goal, with the score sent under a 2_
				// prefix.
				int Coins = freekickGoalScore * freekickCoinsCollected;
				gameCoins = Coins;
				GameObject.Find("GameOver Coins").GetComponent<GUIText>().text = Coins.ToString();
				TotalCoins = TotalCoins + gameCoins;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "2_" + FreekickGoalScore , null);
				Debug.Log ("2_+freekickGoalScore" + freekickGoalScore);
				PlayerPrefs.SetInt("TotalGameCoin",TotalCoins);
				
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.USA ){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "25 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.England){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "50 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Colombia){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "100 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Argentina){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "200 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.France){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "400 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Germany){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "800 Required";
				}
				if(NewGoalkeeper.instance.aiAsCountry ==	AIasCountry.Spain){
					GameObject.Find("CoinText").GetComponent<GUIText>().text = "1000 Required";
				}
				
			}
			if(currentGameMode == GameMode.Challenges){
				// Challenges hide the coin requirement and its image, and SetActive false means
				// later GameObject.Find calls will not see them. Coins are half the score with
				// integer division, so 35 points earn 17. The achievement power-up counts are also
				// cleared, and no score request is sent.
				GameObject.Find("CoinText").SetActive(false);
				
				GameObject.Find("DollerImage").SetActive(false);
				GameObject.Find("GameOver Score").GetComponent<GUIText>().text = ChallengeGoalScore.ToString();
				GameObject.Find("GameOver Attempt").GetComponent<GUIText>().text = challengeAttempts.ToString();
				GameObject.Find("GameOver combo").GetComponent<GUIText>().text = challengehighestCombo.ToString();
				int Coins = challengeGoalScore/2;
				gameCoins = Coins;
				GameObject.Find("GameOver Coins").GetComponent<GUIText>().text = Coins.ToString();
				TotalCoins = TotalCoins + gameCoins;
				Achievements.instance.superPowerupScoreCount = 0;
				Achievements.instance.superPowerupTimeCount = 0;
				Achievements.instance.superPowerupMultiCount = 0;
				PlayerPrefs.SetInt("TotalGameCoin",TotalCoins);
			}
		}
	}
	/// <summary>
	/// Maps the balls left to the icon to shrink: 4 picks Ball0, down to 0 picking Ball4, for
	/// penalty and free kick only. GenerateFootball calls it before spawning, so with the starting
	/// count of 5 no icon is picked.
	/// </summary>
	public void ballArrangement(){
		
		if(currentGameMode == GameMode.Penalty || currentGameMode == GameMode.Freekick){
			if(BallCount == 4){
				if(GameObject.Find("Ball0") != null){
					BallScalling = GameObject.Find("Ball0");
					isBallScalling = true;
				}
			}
			else if(BallCount == 3){
				if(GameObject.Find("Ball1") != null){
					BallScalling = GameObject.Find("Ball1");
					isBallScalling = true;
				}
			}
			else if(BallCount == 2){
				if(GameObject.Find("Ball2") != null){
					BallScalling = GameObject.Find("Ball2");
					isBallScalling = true;
				}
			}
			else if(BallCount == 1){
				if(GameObject.Find("Ball3") != null){
					BallScalling = GameObject.Find("Ball3");
					isBallScalling = true;
				}
				
				// When one ball remains, the last-ball popup is shown, and in free-kick mode the
				// achievement counter is raised.
				lastballpopUP();
				
				if(currentGameMode == GameMode.Freekick){
					
					Achievements.instance.fivegoalinRow ++;
				}
			}
			else if(BallCount == 0){
				if(GameObject.Find("Ball4") != null){
					BallScalling = GameObject.Find("Ball4");
					isBallScalling = true;
				}
			}
			
		}
		
	}
	
	/// <summary>
	/// The popup opens on the screen named LastBallPopUP; GenerateFootball closes any
	/// PopUPSubScreen clone when the next ball is generated.
	/// </summary>
	void lastballpopUP(){

	GameObject popup =Instantiate(_PopUpSubScreenPrefab) as GameObject;
	popup.GetComponent<ScreenManager>().defaultScreen = "LastBallPopUP";	
	}

	/// <summary>
	/// Waits 1.2 seconds before sending the rate request with an empty payload.
	/// </summary>
	IEnumerator RateAppDelay()
	{
		
		yield return new WaitForSeconds(1.2f);
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty , null);
	}
	/// <summary>
	/// GenerateFootball spawns from element 0; any size set in the inspector replaces this default
	/// of four.
	/// </summary>
	public GameObject[] FootballPrefabs = new GameObject[4];
	public List<int> saveAccPoint = new List<int>();
	public List<int> saveDistance = new List<int>();
	/// <summary>
	/// Shrinks the chosen icon by 0.2 per second on x and y, so an icon at scale 1 takes 5 seconds;
	/// only x is tested before its GUITexture is hidden. If ballArrangement picks a new icon
	/// mid-shrink, the old one stays at its partial scale.
	/// </summary>
	void Update(){
		if(rateAppCounter > RATEAPPVALUE){
			StartCoroutine(RateAppDelay());
			rateAppCounter = 0;
		}	
		
		if(isBallScalling){
				if(BallScalling != null){
					Vector3 ballScaler = BallScalling.transform.localScale;
					ballScaler.x -= Time.deltaTime *0.2f;
					ballScaler.y -= Time.deltaTime *0.2f;
					BallScalling.transform.localScale = ballScaler;
					if(ballScaler.x <=0){
						isBallScalling = false;
						BallScalling.GetComponent<GUITexture>().enabled = false;
					}
				
				}
		}
				
	}
}
