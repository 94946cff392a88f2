/*
 * Runs the challenge countdown: while it is not frozen, Update adds frame time to timer, sets
 * CountDownNumber to gameTime minus timer, and publishes the rounded seconds in TimeLeft for
 * display. When it reaches zero it triggers game over and freezes, and the first time it drops to
 * 10 or below it shows a "Last10Sec" popup. Other scripts start or reset it through the
 * properties. The Pause and Resume events disable and re-enable the component.
 */
using UnityEngine;

public class CountDown : MonoBehaviour
{
	public GUIStyle style;
	private float timer=0;		
	private float CountDownNumber=0;
	private float initialTime=0;
	public static CountDown instance;
	private bool istimeFreeze=true;
	private  float CurrentTime;
	
	private float gameTime=60;
	private bool isActive=true;
	
	public GameObject _PopUpSubScreenPrefab;
	
	private string timeleft="0";
	
	public string  TimeLeft
	{
		get{return timeleft;}
		set{timeleft=value;}
	}
	
		public bool  IsActive
	{
		get{return isActive;}
		set{isActive=value;}
	}
	
	public float  InitialTime
	{
		get{return initialTime;}
		set{initialTime=value;}
	}
	
	public float  CountDownNumberSET
	{
		get{return CountDownNumber;}
		set{CountDownNumber=value;}
	}
	
	public float  GameTime
	{
		get{return gameTime;}
		set{gameTime=value;}
	}
	
	public float  Timer
	{
		get{return timer;}
		set{timer=value;}
	}
	public bool  ISTimeFreeze
	{
		get{return istimeFreeze;}
		set{istimeFreeze=value;}
	}
	
	
	// Use this for initialization
	void Start () {
		instance=this;
		GameEventManager.Pause += new GameEventManager.GameEvent (Pause);
		GameEventManager.Resume += new GameEventManager.GameEvent (Resume);
	}
	// The static events would otherwise keep calling this timer after it is destroyed.
	void OnDestroy () {
		GameEventManager.Pause -= new GameEventManager.GameEvent (Pause);
		GameEventManager.Resume -= new GameEventManager.GameEvent (Resume);
	}
	// Update is called once per frame
	void Update () {
		
		
		// Example: with gameTime 60 and timer 50.2, CountDownNumber is 9.8, TimeLeft becomes "10"
		// and the popup fires.
		if (istimeFreeze==false && CountDownNumber>=0)
		{
			
		timer += Time.deltaTime;
		
		
		CountDownNumber = gameTime - timer;
	  	if (CountDownNumber<=0)
		{
			GameEventManager.TriggerGameOver();
			
			// Freezing after game over keeps TriggerGameOver from firing on every later frame.
			istimeFreeze=true;	
		}
		timeleft=Mathf.Round(CountDownNumber).ToString();
		// isActive limits the popup to once; this class never sets it back to true.
		if (CountDownNumber<=10 && isActive==true)
		{
		last10SecpopUP();
		isActive=false;
			
		}
		
		}
	}
	
	private void Pause()
	{
		// Disabling the component stops Update, so timer does not advance while paused.
		CurrentTime=CountDownNumber;
		this.enabled=false;
	}
	private void Resume()
	{
		this.enabled=true;
		// The next Update recomputes CountDownNumber from timer, so this restored value only holds
		// until then.
		CountDownNumber=CurrentTime;
	}
	private void last10SecpopUP()
	{
		GameObject popUp= Instantiate(_PopUpSubScreenPrefab) as GameObject;
		popUp.GetComponent<ScreenManager>().defaultScreen="Last10Sec";

		

	}
}
