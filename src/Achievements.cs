/*
 * Tracks one-time achievements and country unlocks, and stores each as a PlayerPrefs string so
 * that it fires only once across sessions. Start restores the flags: a key stored as "false"
 * clears its flag, and any other stored value leaves the default of true. Each frame, Update
 * compares GameManager scores and this class's own counters against fixed thresholds. When a
 * still-true flag's condition holds, Update shows a popup through callingAchievement, clears the
 * flag, saves "false" and sends an achievement request with an index string. Update then calls
 * countryUnlock, and the Spain flags that countryUnlock clears drive the UnlockHero and GameOver
 * checks on the following frame.
 */
using UnityEngine;

public class Achievements:MonoBehaviour
{
	public Achievement achievement;
	/// <summary>
	/// Update compares this against 5 for the ontheLine achievement; nothing in this class
	/// increments it.
	/// </summary>
	public int fivegoalinRow=0;
	/// <summary>
	/// If any of these three counters reaches 1, the SuperPowerUps achievement fires.
	/// </summary>
	public int superPowerupTimeCount=0;
	public int superPowerupScoreCount=0;
	public int superPowerupMultiCount=0;
	/// <summary>
	/// callingAchievement instantiates this prefab once per popup and sets its ScreenManager's
	/// defaultScreen to the popup's screen name.
	/// </summary>
	public GameObject _PopUpSubScreenPrefab;
	/// <summary>
	/// In each of these flags, true means the achievement is still pending; once it is awarded, the
	/// flag is set to false and persisted under a key of the same name.
	/// </summary>
	public bool firstWin=true;
	public bool fiveinRow=true;
	public bool unlockhero=true;
	public bool superPowerups=true;
	public bool gameOver=true;
	public bool goalSpree=true;
	public bool ontheLine=true;
	public bool highScorer=true;
	public bool exactFigure=true;
	/// <summary>
	/// This is set in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static Achievements instance ;
	
	/// <summary>
	/// Each country case in countryUnlock uses one of these score thresholds; the UK value of 5
	/// also gates FirstWin in Update.
	/// </summary>
	int _countryunlockUKValue=5;
	int _countryunlockBZLValue=7;
	int _countryunlockARTINAValue=10;
	int _countryunlockFRANCEValue=12;
	int _countryunlockGRMNYValue=15;
	int _countryunlockSpainValue=20;
	/// <summary>
	/// This is the penalty combo needed for fiveinRow.
	/// </summary>
	int _penaltygoalinRow=5;
	/// <summary>
	/// For ChallengeGoalScore, HighScorer needs 700 or more, while ExactFigure needs exactly 665.
	/// </summary>
	int _timeAttackhigherScore=700;
	int _timeAttackExactFigure=665;

	//bools for unlockings from penaltytaker
	public bool penaltyUkUnlock=true;
	/// <summary>
	/// A true flag means that country's penalty-mode unlock has not been granted yet.
	/// </summary>
	public bool penaltyBzlunlock=true;
	public bool penaltyArgtinaUnlock=true;
	public bool penaltyfrncUnlock=true;
	public bool penaltygermUnlock=true;
	public bool penaltySpanUnlock=true;
	//bools for unlockings from freekicktaker
	public bool freekkUkUnlock=true;
	/// <summary>
	/// These are the free-kick counterparts of the penalty flags, and they are cleared and
	/// persisted the same way.
	/// </summary>
	public bool freekkBzlunlock=true;
	public bool freekkArgtinaUnlock=true;
	public bool freekkfrncUnlock=true;
	public bool freekkgermUnlock=true;
	public bool freekkSpanUnlock=true;
	// Use this for initialization
	void Start ()
	{
		instance=this;
		 // GameManager.instance must already exist when this Start runs; GetInt gives 0 when the
		 // coin key was never saved.
		 GameManager.instance.TotalGameCoin = PlayerPrefs.GetInt("TotalGameCoin");

		// Only the exact string "false" clears a flag, so a missing key keeps the default of true
		// and the achievement stays available.
		if (PlayerPrefs.GetString("firstWin")=="false")
		{
			firstWin=false;
		}
		if (PlayerPrefs.GetString("fiveinRow")=="false")
		{
			fiveinRow=false;
		}
		if (PlayerPrefs.GetString("highScorer")=="false")
		{
			highScorer=false;
		}
		if (PlayerPrefs.GetString("exactFigure")=="false")
		{
			exactFigure=false;
		}
		if (PlayerPrefs.GetString("goalSpree")=="false")
		{
			goalSpree=false;
		}
		if (PlayerPrefs.GetString("ontheLine")=="false")
		{
			ontheLine=false;
		}
		if (PlayerPrefs.GetString("superPowerups")=="false")
		{
			superPowerups=false;
		}
		if (PlayerPrefs.GetString("unlockhero")=="false")
		{
			unlockhero=false;
		}
		if (PlayerPrefs.GetString("gameOver")=="false")
		{
			gameOver=false;
		}
		//for penalty taker
		if (PlayerPrefs.GetString("penaltyUkUnlock")=="false")
		{
			penaltyUkUnlock=false;
		}
		if (PlayerPrefs.GetString("freekkUkUnlock")=="false")
		{
			freekkUkUnlock=false;
		}
		if (PlayerPrefs.GetString("penaltyBzlunlock")=="false")
		{
			penaltyBzlunlock=false;
		}
		if (PlayerPrefs.GetString("freekkBzlunlock")=="false")
		{
			freekkBzlunlock=false;
		}
		if (PlayerPrefs.GetString("penaltyArgtinaUnlock")=="false")
		{
			penaltyArgtinaUnlock=false;
		}
		if (PlayerPrefs.GetString("freekkArgtinaUnlock")=="false")
		{
			freekkArgtinaUnlock=false;
		}
		if (PlayerPrefs.GetString("penaltyfrncUnlock")=="false")
		{
			penaltyfrncUnlock=false;
		}
		if (PlayerPrefs.GetString("freekkfrncUnlock")=="false")
		{
			freekkfrncUnlock=false;
		}
		if (PlayerPrefs.GetString("penaltygermUnlock")=="false")
		{
			penaltygermUnlock=false;
		}
		if (PlayerPrefs.GetString("freekkgermUnlock")=="false")
		{
			freekkgermUnlock=false;
		}
		if (PlayerPrefs.GetString("penaltySpanUnlock")=="false")
		{
			penaltySpanUnlock=false;
		}
		if (PlayerPrefs.GetString("freekkSpanUnlock")=="false")
		{
			freekkSpanUnlock=false;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		//firstWin
		if (GameManager.instance.PenaltyGoalScore>=_countryunlockUKValue || 
		    GameManager.instance.FreekickGoalScore>=_countryunlockUKValue)
		{
			// Five goals in either the penalty or the free-kick score is enough; for example, a
			// penalty score going from 4 to 5 fires it once, and later frames skip it because the
			// flag is now false.
			if (firstWin)
			{
				// Every achievement block runs the same steps: popup, clear the flag, persist
				// "false", then send the request with this achievement's index string ("0" here,
				// up to "12" in countryUnlock).
				callingAchievement(Achievement.FirstWin);
				firstWin=false;
				PlayerPrefs.SetString("firstWin","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"0");
			}
		}
		//penaltyTotakeramxcombo
		if (GameManager.instance.penaltyCombo>=_penaltygoalinRow)
		{
			// penaltyCombo must reach 5.
			if (fiveinRow)
			{
		     callingAchievement(Achievement.fiveinRow);
				fiveinRow=false;
				PlayerPrefs.SetString("fiveinRow","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"1");
			}
		}
		//highScorer -timeAttack
		if (GameManager.instance.ChallengeGoalScore>=_timeAttackhigherScore)
		{
			if (highScorer)
			{
				callingAchievement(Achievement.HighScorer);
				highScorer=false;
				PlayerPrefs.SetString("highScorer","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"2");
			}
		}
		//exact figure -timeAttack
		if (GameManager.instance.ChallengeGoalScore==_timeAttackExactFigure)
		{
			// This is an equality test, so a score that moves from below 665 to above it without
			// ever equalling 665 never triggers ExactFigure.
			if (exactFigure)
			{
				callingAchievement(Achievement.ExactFigure);

				exactFigure=false;
				PlayerPrefs.SetString("exactFigure","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"3");
			}
		}
		//goal spree
		if (GameManager.instance.FreekickGoalScore>=50)
		{
			// It needs 50 free-kick goals, a literal threshold that is separate from the country
			// values.
			if (goalSpree)
			{
				callingAchievement(Achievement.GoalSpree);
				goalSpree=false;
				PlayerPrefs.SetString("goalSpree","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"4");
			}
		}

		//goaline5
		if (fivegoalinRow>=5)
		{
			if (ontheLine)
			{
				callingAchievement(Achievement.ontheline);
				ontheLine=false;
				
				PlayerPrefs.SetString("ontheLine","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"5");
			}
		}
		//super powerups
		if (superPowerupScoreCount>=1 || superPowerupTimeCount>=1 ||superPowerupMultiCount>=1)
		{
			// Using any one super powerup type once is enough.
			if (superPowerups)
			{
				callingAchievement(Achievement.SuperPowerUps);
		     	superPowerups=false;
				
				PlayerPrefs.SetString("superPowerups","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"6");
			}
			
		}
		//unlockhero
		if (!penaltySpanUnlock)
		{
			// penaltySpanUnlock is cleared only by the Germany case in countryUnlock (20 penalty
			// goals) or by a saved "false" loaded in Start, so UnlockHero follows that unlock.
			if (unlockhero)
			{
				callingAchievement(Achievement.UnlockHero);
				unlockhero=false;
				
				PlayerPrefs.SetString("unlockhero","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"7");
			}
		}
		//prizewon
		if (!freekkSpanUnlock)
		{
			// GameOver likewise follows the free-kick Spain unlock (20 free-kick goals against
			// Germany).
			if (gameOver)
			{
				callingAchievement(Achievement.GameOver);
				gameOver=false;
				
				PlayerPrefs.SetString("gameOver","false");
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"8");
			}
		}
		//country personality unlocking
		countryUnlock();
	}
	//called when needed
	public void callingAchievement(Achievement achmnt)
	{
		// Each case logs, spawns the popup prefab and names the screen it should open; an
		// Achievement value with no case here shows nothing.
		switch (achmnt)
		{
		case Achievement.FirstWin:
			Debug.Log("FirstWin");
			// This variable is declared in the first case and reused by the later cases, because
			// all cases of a switch share one scope.
			GameObject achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="FirstWinPopUp";
			break;
		case Achievement.fiveinRow:
			Debug.Log("fiveinRow");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="INARowPopUp";
			break;
		case Achievement.UnlockHero:
			Debug.Log("UnlockHero");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="UnLockHrPopUp";
			break;
		case Achievement.SuperPowerUps:
			Debug.Log("SuperPowerUps");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="SuperpwerPopUp";
			break;
		case Achievement.GameOver:
			Debug.Log("GameOverAchievement");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="GameOverpwerPopUp";
			break;
		case Achievement.GoalSpree:
			Debug.Log("GoalSpree");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="GoalSpreePopUp";
			break;
		case Achievement.ontheline:
			Debug.Log("ontheline");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="Ontheline5PopUp";
			break;
		case Achievement.HighScorer:
			Debug.Log("HighScorer");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="HighScorer";
			break;
		case Achievement.ExactFigure:
			Debug.Log("ExactFigure");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
			achivement.GetComponent<ScreenManager>().defaultScreen="ExactFigure";
			break;
		case Achievement.BrazilUnlock:
			Debug.Log("Brazil Unlock");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
					achivement.GetComponent<ScreenManager>().defaultScreen="Brazil Unlock";
			break;
		case Achievement.ArgentinaUnlock:
			Debug.Log("Argentina Unlock");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
					achivement.GetComponent<ScreenManager>().defaultScreen="Argentina Unlock";
			break;
		case Achievement.FranceUnlock:
			Debug.Log("France Unlock");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
					achivement.GetComponent<ScreenManager>().defaultScreen="France Unlock";
			break;
		case Achievement.GermanyUnlock:
			Debug.Log("Germany Unlock");
			 achivement= Instantiate(_PopUpSubScreenPrefab) as GameObject;
					achivement.GetComponent<ScreenManager>().defaultScreen="Germany Unlock";
			break;
		}
	}

	/// <summary>
	/// Based on the goalkeeper's current country, this checks the threshold of the next country in
	/// the chain, separately for penalty and free-kick scores. For example, with England and a
	/// PenaltyGoalScore of 7, it clears and saves penaltyBzlunlock, shows BrazilUnlock and sends
	/// "9".
	/// </summary>
	public void countryUnlock()
	{
		switch (NewGoalkeeper.instance.aiAsCountry)
		{
		// The UK unlock only clears and saves its flags, with no popup or request.
		case AIasCountry.USA:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockUKValue )
			{
				if (penaltyUkUnlock)
				{
				penaltyUkUnlock=false;
					PlayerPrefs.SetString("penaltyUkUnlock","false");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockUKValue)
			{
				if (freekkUkUnlock)
				{
				freekkUkUnlock=false;
					PlayerPrefs.SetString("freekkUkUnlock","false");
				}
			}
			break;
		case AIasCountry.England:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockBZLValue )
			{
				if (penaltyBzlunlock)
				{
				penaltyBzlunlock=false;
					PlayerPrefs.SetString("penaltyBzlunlock","false");
			     callingAchievement(Achievement.BrazilUnlock);
					 // Only the penalty branch sends an external request; the free-kick branch
					 // below shows the same popup without one.
					 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"9");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockBZLValue)
			{
				if (freekkBzlunlock)
				{
				freekkBzlunlock=false;
					PlayerPrefs.SetString("freekkBzlunlock","false");
				callingAchievement(Achievement.BrazilUnlock);
				}
			}
			break;
		case AIasCountry.Colombia:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockARTINAValue)
			{
				if (penaltyArgtinaUnlock)
				{
				penaltyArgtinaUnlock=false;
				PlayerPrefs.SetString("penaltyArgtinaUnlock","false");
			    callingAchievement(Achievement.ArgentinaUnlock);
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"10");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockARTINAValue)
			{
				if (freekkArgtinaUnlock)
				{
				freekkArgtinaUnlock=false;
					PlayerPrefs.SetString("freekkArgtinaUnlock","false");
			    callingAchievement(Achievement.ArgentinaUnlock);
				}
			}
			break;
		case AIasCountry.Argentina:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockFRANCEValue )
			{
				if (penaltyfrncUnlock)
				{
				penaltyfrncUnlock=false;
				PlayerPrefs.SetString("penaltyfrncUnlock","false");
				callingAchievement(Achievement.FranceUnlock);
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"11");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockFRANCEValue)
			{
				if (freekkfrncUnlock)
				{
				freekkfrncUnlock=false;
				PlayerPrefs.SetString("freekkfrncUnlock","false");
				callingAchievement(Achievement.FranceUnlock);
				}
			}
			break;
		case AIasCountry.France:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockGRMNYValue )
			{
				if (penaltygermUnlock)
				{
				penaltygermUnlock=false;
				PlayerPrefs.SetString("penaltygermUnlock","false");
			    callingAchievement(Achievement.GermanyUnlock);
				 ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement,"12");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockGRMNYValue)
			{
				if (freekkgermUnlock)
				{
				freekkgermUnlock=false;
				PlayerPrefs.SetString("freekkgermUnlock","false");
				callingAchievement(Achievement.GermanyUnlock);
				}
			}
			break;
		// The Spain flags are cleared here without a popup; Update turns them into the UnlockHero
		// and GameOver achievements on the next frame.
		case AIasCountry.Germany:
			if (GameManager.instance.PenaltyGoalScore>=_countryunlockSpainValue )
			{
				if (penaltySpanUnlock)
				{
				penaltySpanUnlock=false;
				PlayerPrefs.SetString("penaltySpanUnlock","false");
				}
			}
			if (GameManager.instance.FreekickGoalScore>=_countryunlockSpainValue)
			{
				if (freekkSpanUnlock)
				{
				freekkSpanUnlock=false;
				PlayerPrefs.SetString("freekkSpanUnlock","false");
				}
			}
			break;
		// Spain and any other country have no further unlock.
		case AIasCountry.Spain:
			break;
		default:
			break;
		}

	}
}
