/*
 * Drives a kicked ball through one shot. Each frame it predicts where the ball will cross the goal
 * line and hands that to the goalkeeper AI once, plays a net animation when the ball is about to
 * hit the goal post, keeps a shadow under the ball, and grows and then pops any target board the
 * ball struck. Trigger and collision callbacks sort the outcome (scoring planes, missed plane, top
 * pole, goalkeeper, pole, target) into goalFun or missedFun. Those update GameManager scores and
 * combos, play sounds and spawn popups. Flags such as constraint, missedscore,
 * goalkeeepercollision, polehit and Bonus only ever flip one way here, so the miss path runs at
 * most once per ball instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Football : MonoBehaviour
{
    private GameObject mygameObject;
    Ray ray;
    /// <summary>
    /// Shared by both raycasts in Update; the downward cast overwrites whatever the forward cast
    /// stored earlier in the same frame.
    /// </summary>
    RaycastHit hit;


  public GameObject ExplosionPrefab;
  public GameObject dustPrefab;
  private GameObject dustObject;
  private GameObject Explosion;
	public GameObject MajorPaticleshow;

	private GameObject PopUp;
	public GameObject BonuspointPrefab;
	public GameObject BonuspointPrefab50;
	public GameObject BonuspointPrefab100;
	public GameObject pointprefab30;
	public GameObject pointprefab40;
	public GameObject pointprefab50;
	public GameObject pointprefab60;
	public GameObject pointprefab70;
	public GameObject pointprefab80;
	public GameObject pointprefab90;
	public GameObject pointprefab100;
    public GameObject targetHitPref;
  
    /// <summary>
    /// Indexed with Random.Range(0, 3) when a target pops, so it needs at least three entries.
    /// </summary>
    public GameObject[] particlesPref;
    /// <summary>
    /// Index 0 is used for the 5 board, 2 for the 10 board and 1 for the 25 board.
    /// </summary>
    public GameObject[] breakingparicles;

	private GameObject Point;
    public ZoomingObject zoomingObject;

    /// <summary>
    /// Assigned in Start, so it refers to whichever Football started most recently.
    /// </summary>
    public static Football instance;
    GameObject footballNet;
    public GameObject shadow;
    public bool Italianunlock, Germanyunlock, Brazilunlock,fumexball,LQcrysProball,Msgillball;
	/// <summary>
	/// Guards missedFun, so a shot is counted as missed (combo reset, BallCount decrement) only
	/// once even if the plane, pole and position checks all fire.
	/// </summary>
	private bool missedscore = true;
    /// <summary>
    /// Lets only the first target popped by this ball award points, time and an explosion.
    /// </summary>
    private bool Bonus = true;
    public bool Bonus2 = true;
	private GameObject goal1popup;
	public GameObject goal1prefab;
	/// <summary>
	/// constraint lets the goalkeeper prediction be sent once; goalkeeepercollision makes
	/// OnTriggerEnter ignore later triggers; while stopPolePop is true a pole hit shows the missed
	/// popup, and any goal, miss or target hit clears it.
	/// </summary>
	private bool stopPolePop = true, constraint = true, goalkeeepercollision, isGoalHappened = false,polehit=true;
    public LayerMask ignoredLayers;
    Vector3 hitPoint;
    public GameObject bonoushitPref;
    GameObject bonoushitClone;
    public bool checkballPos = false;
    public GameObject bartexturePref;
    public GameObject bartextureClone;
   
    GameObject goalkeeperAi;
    /// <summary>
    /// intersectingPoint is the x where the straight-line prediction crosses z = -3.5;
    /// distancebwnPoint is the length of velocity times 10.
    /// </summary>
    public float intersectingPoint,distancebwnPoint;
    GameObject goalPostMidPoint;
    bool goalSuccess = false;
    /// <summary>
    /// Looks up scene objects by tag and name; Update reads goalkeeperAi and shadow every frame, so
    /// both must be present in the scene.
    /// </summary>
    void Start()
    {
        instance = this;
        mygameObject = gameObject;
       footballNet = GameObject.FindGameObjectWithTag("footballNet");
	   shadow=GameObject.Find("football shadow");
       goalkeeperAi = GameObject.Find("GoalkeeperAi");
       goalPostMidPoint = GameObject.Find("GoalPostMidPoint");
    }


    /// <summary>
    /// The two branches differ only in the distance test (&lt;= 10 against &lt; 10) and in the side
    /// passed to goalkeeperSelection: 0 when the ball is left of the keeper in x, 1 otherwise.
    /// </summary>
    void Update()
    {
		if (transform.position.x<goalkeeperAi.transform.position.x)
		{
			if ((transform.position-goalkeeperAi.transform.position).magnitude<=10 && constraint)
			{
				// Straight-line guess of where the ball will be after 10 seconds at its current
				// velocity, ignoring gravity and drag.
				Vector3 guessPoint=transform.position+rigidbody.velocity*10;
                Vector3 ballPos = transform.position;
                distancebwnPoint = Vector3.Magnitude(guessPoint - ballPos);
                // Linear interpolation along the ball-to-guess segment. Ball at x=0, z=10 and
                // guess at x=4, z=-10 give 0 + (-3.5-10)*(4-0)/(-10-10) = 2.7.
                intersectingPoint = ballPos.x + ((-3.5f - ballPos.z) * (guessPoint.x - ballPos.x) / (guessPoint.z - ballPos.z) );
                goalkeeperAi.GetComponent<NewGoalkeeper>().goalkeeperSelection(goalkeeperAi.GetComponent<NewGoalkeeper>().aiAsCountry,0);
                print("GoalkperSenstivity" + goalkeeperAi.GetComponent<NewGoalkeeper>().GoalkperSenstivity);
                goalkeeperAi.GetComponent<NewGoalkeeper>().IsGoalKeeperMove =true;
                goalkeeperAi.GetComponent<NewGoalkeeper>().Displacement=intersectingPoint;
                goalkeeperAi.GetComponent<NewGoalkeeper>().Distance = distancebwnPoint;
                // Cleared so the keeper receives one prediction per ball, not one per frame while
                // in range.
                constraint=false;
				
			}
			
		}
		else if (transform.position.x>=goalkeeperAi.transform.position.x)
		{
			if ((transform.position-goalkeeperAi.transform.position).magnitude<10 && constraint)
			{
                Vector3 guessPoint = transform.position + rigidbody.velocity * 10;
                Vector3 ballPos = transform.position;
                distancebwnPoint = Vector3.Magnitude(guessPoint - ballPos);
                intersectingPoint = ballPos.x + (-3.5f - ballPos.z) * (guessPoint.x - ballPos.x) / (guessPoint.z - ballPos.z) ;
                goalkeeperAi.GetComponent<NewGoalkeeper>().goalkeeperSelection(goalkeeperAi.GetComponent<NewGoalkeeper>().aiAsCountry,1);
				goalkeeperAi.GetComponent<NewGoalkeeper>().IsGoalKeeperMove =true;
                goalkeeperAi.GetComponent<NewGoalkeeper>().Displacement=intersectingPoint;
                goalkeeperAi.GetComponent<NewGoalkeeper>().Distance = distancebwnPoint;
				constraint=false;
				
			}
			
		}

        // Short 0.3 unit cast straight ahead. A GoalPost hit picks the net animation by side (x
        // beyond +1 or -1) and height (y above 0.6); a hit at x=1.5, y=0.4 plays "Right bottom".
        if (Physics.Raycast(transform.position, Vector3.forward, out hit, 0.3f))
        {
            if (hit.collider.tag == "GoalPost")
            {
                if (hit.point.x > 1)
                {
                    if (hit.point.y > 0.6)
                    {
                        footballNet.animation.Play("Right top");
                    }
                    else
                    {
                        footballNet.animation.Play("Right bottom");
                    }
                }
                else if (hit.point.x < -1)
                {
                    if (hit.point.y > 0.6)
                    {
                        footballNet.animation.Play("Left top");
                    }
                    else
                    {
                        footballNet.animation.Play("Left bottom");
                    }
                }
                else
                {
                    if (hit.point.y > 0.6)
                    {
                        footballNet.animation.Play("Centre top");
                    }
                    else
                    {
                        footballNet.animation.Play("Centre bottom");
                    }
                }
                // Velocity can only be set on a non-kinematic body; this makes the ball drop and
                // come back off the net.
                if (!rigidbody.isKinematic)
                    rigidbody.velocity = new Vector3(0, -2, -1);
            }
        }
        // Endless downward cast; the shadow follows only while the ball is over a collider tagged
        // "base", offset slightly in x and z, and keeps its own height.
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, Mathf.Infinity))
        {

            if (hit.collider.tag == "base")
            {   
               Vector3 ShadowPos= shadow.transform.position;
  			   ShadowPos.x=hit.point.x-0.15f;
               ShadowPos.z=hit.point.z-0.06f;
			   shadow.transform.position=ShadowPos;
            
               
            }
        
        
        
        }

        // Set when the ball hits a Target collider. The board grows 3 units per second in x and y,
        // so from scale 1 it passes 2 in about a third of a second and then pops.
        if (showScaling)
        {
            
            stopPolePop = false;
            Vector3 scl = hitTarget.transform.localScale;
            scl.x += Time.deltaTime * 3;
            scl.y += Time.deltaTime * 3;
            hitTarget.transform.localScale = scl;
            if (hitTarget.transform.localScale.x > 2f)
            {

                // Unity defers Destroy to the end of the frame, so hitTarget's position and name
                // can still be read in the rest of this block.
                Destroy(hitTarget.gameObject);
                if (Bonus)
                {

                    Point = Instantiate(targetHitPref, hitTarget.transform.position, Quaternion.identity) as GameObject;
                    Destroy(Point, 2f);
                    // Board names are matched exactly; power-ups are recognised by their
                    // instantiated clone names.
                    if (hitTarget.name == "target board5")
                    {
                        GameObject point = Instantiate(target5, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        GameManager.instance.ChallengeGoalScore += 5;
                        Destroy(point, 2f);
                        goalFun();
                        GameObject part = Instantiate(breakingparicles[0], hitTarget.transform.position, Quaternion.identity) as GameObject;
                        // Checks after the pop whether this was the last board under the target
                        // parent.
                        StartCoroutine(MajorParticle());
                        stopPolePop = false;
                    }
                    if (hitTarget.name == "target board10")
                    {
                        GameObject point = Instantiate(target10, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        GameManager.instance.ChallengeGoalScore += 10;
                        Destroy(point, 2f);
                        goalFun();
                        GameObject part = Instantiate(breakingparicles[2], hitTarget.transform.position, Quaternion.identity) as GameObject;
                        StartCoroutine(MajorParticle());
                        stopPolePop = false;
                    }
                    if (hitTarget.name == "target board25")
                    {
                        GameObject point = Instantiate(target25, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        GameManager.instance.ChallengeGoalScore += 25;
                        Destroy(point, 2f);
                        goalFun();
                        GameObject part = Instantiate(breakingparicles[1], hitTarget.transform.position, Quaternion.identity) as GameObject;
                        StartCoroutine(MajorParticle());
                        stopPolePop = false;
                    }
                    if (hitTarget.name == "TimePowerUp(Clone)")
                    {
                        Debug.Log("timePoweerUP");
                        GameObject point = Instantiate(timePowerUP, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        CountDown.instance.GameTime += 15f;
						Achievements.instance.superPowerupTimeCount+=1;
                        Destroy(point, 2f);
                        goalFun();
                        stopPolePop = false;
                    }
                    if (hitTarget.name == "ScorePowerUp(Clone)")
                    {
                        GameObject point = Instantiate(scorepowerUP, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        GameManager.instance.ChallengeGoalScore += 100;
						Achievements.instance.superPowerupScoreCount+=1;
                        Destroy(point, 2f);
                        goalFun();
						
                        stopPolePop = false;
                    }
                    if (hitTarget.name == "MultiplierPowerUp(Clone)")
                    {
                        GameObject point = Instantiate(multiplerUP, hitTarget.transform.position, Quaternion.identity) as GameObject;
                        Destroy(point, 2f);
                        GameManager.instance.isMultiplierActive = true;
						Achievements.instance.superPowerupMultiCount+=1;
						goalFun();
                        stopPolePop = false;
                    }


                    // Every rewarded pop adds 2 seconds, on top of any board or power-up bonus.
                    CountDown.instance.GameTime += 2;
                    //** Explosion **
                    int rand = UnityEngine.Random.Range(0, 3);
                    // Integer Random.Range excludes the upper bound, so rand is 0, 1 or 2.
                    Explosion = Instantiate(particlesPref[rand], hitTarget.transform.position, Quaternion.identity) as GameObject;
                    Destroy(Explosion, 1f);
                    Bonus = false;
                   
                }
                // Cleared even when Bonus is already false, so later boards grow and vanish
                // without any reward.
                showScaling = false;
            }
        }

        

        // Once set, a new BallPos coroutine starts every frame; missedscore keeps them from
        // counting more than one miss.
        if (checkballPos)
        {
            
            StartCoroutine(BallPos());
        }
    }

    
   /// <summary>
   /// Waits briefly so the board destroyed this frame has left the parent's children, then spawns
   /// the celebration effect if "TargetParent(Clone)" has none left.
   /// </summary>
   private IEnumerator MajorParticle()
    {
            
        
        yield return new WaitForSeconds(0.01f);
        if (GameObject.Find("TargetParent(Clone)").transform.childCount == 0)
        {
            Debug.Log("Majorparticle");

            Instantiate(MajorPaticleshow);
        }
    }

    /// <summary>
    /// Records a goal: tells the goalkeeper a goal happened and stops its animation, shows the goal
    /// popup, plays a sound and advances the combo for the current mode.
    /// </summary>
    void goalFun()
    {
       
        
        NewGoalkeeper.instance.goalhappening += 1;
        NewGoalkeeper.instance.isAnimation = false;
        NewGoalkeeper.instance.callingAnimation(false);

		
        ComingPopUp();
       
        //**SoundAudio**
        int rand = UnityEngine.Random.Range(0, 3);
        // Cases 0 and 2 play the same clip, so "Sfx_Goal03-1" plays two times in three and
        // "Sfx_Goal02" one time in three.
        switch (rand)
        {
            case 0:
                SoundManager.Instance.PlaySFX("Sfx_Goal03-1");
                break;
            case 1:
                SoundManager.Instance.PlaySFX("Sfx_Goal02");
                break;
            case 2:
                SoundManager.Instance.PlaySFX("Sfx_Goal03-1");
                break;
               
        }


        if (GameManager.instance.currentGameMode == GameMode.Penalty)
        {
            GameManager.instance.PenaltyGoalScore++;
            GameManager.instance.penaltyCombo++;
            // Highest combo is recorded only from a streak of 2 upward; a combo of 1 never
            // replaces it.
            if (GameManager.instance.penaltyCombo >= 2 && GameManager.instance.penaltyCombo > GameManager.instance.penaltyhighestCombo)
            {
                GameManager.instance.penaltyhighestCombo = GameManager.instance.penaltyCombo;
            }
        }
        if (GameManager.instance.currentGameMode == GameMode.Freekick)
        {
            GameManager.instance.FreekickGoalScore++;
            GameManager.instance.freekickCombo++;
            if (GameManager.instance.freekickCombo >= 2 && GameManager.instance.freekickCombo > GameManager.instance.freekickhighestCombo)
            {
                GameManager.instance.freekickhighestCombo = GameManager.instance.freekickCombo;
            }
        }
        // Challenges mode only tracks the combo here; its points come from the target code in
        // Update.
        if (GameManager.instance.currentGameMode == GameMode.Challenges)
        {
            GameManager.instance.challengeCombo++;
            if (GameManager.instance.challengeCombo >= 2 && GameManager.instance.challengeCombo > GameManager.instance.challengehighestCombo)
            {
                GameManager.instance.challengehighestCombo = GameManager.instance.challengeCombo;
            }
        }

        
        isGoalHappened = true;
    }

    /// <summary>
    /// Records a miss: stops the goalkeeper animation, resets the current mode's combo, uses up one
    /// ball and plays one of three miss sounds.
    /// </summary>
    void missedFun()
    {
        
        
        NewGoalkeeper.instance.isAnimation = false;
        NewGoalkeeper.instance.callingAnimation(false);
        // rand is 0 to 2, so the keeper plays "win" one time in three.
        int rand =  UnityEngine.Random.Range(0, 3);
        if (rand == 1)
        {
            goalkeeperAi.animation.CrossFade("win");
        }
        if (GameManager.instance.currentGameMode == GameMode.Penalty)
        {
            GameManager.instance.penaltyCombo = 0;
        }
        if (GameManager.instance.currentGameMode == GameMode.Freekick)
        {
            GameManager.instance.freekickCombo = 0;
        }
        if (GameManager.instance.currentGameMode == GameMode.Challenges)
        {
            GameManager.instance.challengeCombo = 0;
        }
        // BallCount is reduced only on a miss; goalFun leaves it unchanged.
        GameManager.instance.BallCount--;
        //**SoundAudio**
        rand = UnityEngine.Random.Range(0, 3);
        switch (rand)
        {
            case 0:
                SoundManager.Instance.PlaySFX("Sfx_GoalMiss01");
                break;
            case 1:
                SoundManager.Instance.PlaySFX("Sfx_GoalMiss02");
                break;
            case 2:
                SoundManager.Instance.PlaySFX("Sfx_GoalMiss03");
                break;

        }
    }

    /// <summary>
    /// Ignored entirely in Challenges mode. Elsewhere, the first tagged trigger decides the outcome
    /// and sets goalkeeepercollision, so every later trigger returns at once.
    /// </summary>
    void OnTriggerEnter(Collider other)
	{
        if (GameManager.instance.currentGameMode != GameMode.Challenges)
        {
            if (goalkeeepercollision)
            {
                return;
            }


            // The missed plane and the top pole are both counted as misses, each guarded by
            // missedscore.
            if (other.collider.tag == "MissedPlane")
            {

                if (missedscore)
                {
                    missedFun();
                    missedscore = false;
               
                }
                goalkeeepercollision = true;
                

				 stopPolePop=false;
            }
			 if (other.collider.tag == "TopPole") 
			  { 

				  if (missedscore)
                  {
                      missedFun();
                      missedscore = false;
                     
                  }
				  goalkeeepercollision=true;
                  
                   
				   stopPolePop=false;
			 }
		          // Plane30 to Plane100 all take the same path; the tag does not change the score
		          // awarded here.
		          if (other.collider.tag == "Plane30")
				  {  
						goalFun();
						goalkeeepercollision = true;
						stopPolePop=false;
				  
                  }
				 if (other.collider.tag == "Plane40")
				   {  
						 goalFun();
						 goalkeeepercollision = true;
						 stopPolePop=false;
				   
                   }
				   if (other.collider.tag == "Plane50")
				  {  
						 goalFun();
						 goalkeeepercollision = true;
						 stopPolePop=false;
                  }
				  if (other.collider.tag == "Plane60")
				  {  
						goalFun();
						goalkeeepercollision = true;
						stopPolePop=false;
                  }
				  if (other.collider.tag == "Plane70")
				  {  
						goalFun();
						goalkeeepercollision = true;
						stopPolePop=false;
                  }

				  if (other.collider.tag == "Plane80")
				  {  
						 goalFun();
						 goalkeeepercollision = true;
						 stopPolePop=false;

                  }

					if (other.collider.tag == "Plane90")
				   {  
						goalFun();
						goalkeeepercollision = true;
						stopPolePop=false;
                   }
					if (other.collider.tag == "Plane100")
				   {  
						goalFun();
						goalkeeepercollision = true;
						stopPolePop=false;
                   }

            }
	}

    /// <summary>
    /// Goalkeeper, pole and target hits can each start a check, hand the outcome to Update, or
    /// freeze the ball.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        //**To Find the balls Current PositionainGoal ,Missed,MissedPost .. when collide ing goalkeeper   ** 
        if (collision.collider.tag == "goalkeeper")
        {
            // Starts BallPos, which decides shortly afterwards whether the deflected ball counts
            // as a miss.
            checkballPos = true;
            goalkeeperAi.GetComponent<NewGoalkeeper>().IsGoalKeeperMove =false;//to the ball colliding with goal keeper than  not to execute the GoalkeeperAi 
            if (GameManager.instance.currentGameMode == GameMode.Freekick)//for free kick 30% Chance to Hold
            {
            
                // value is 1 to 10 and only 2, 4 or 6 lead to a hold, a 3 in 10 chance.
                int[] intarray= new int[10]{1,2,3,4,5,6,7,8,9,10}; //to choose the value
                int value = intarray[UnityEngine.Random.Range(0, 10)]; 
				if (value==2 || value==4 ||value==6)
				{
                    goalkeeperAi.GetComponent<NewGoalkeeper>().catchValue = value;
						// The held ball is moved onto the keeper and made kinematic, so physics no
						// longer moves it.
						rigidbody.transform.position=goalkeeperAi.transform.position;  //to ball freeze while collide with goal keeper
						if (!rigidbody.isKinematic)
							rigidbody.velocity = Vector3.zero;
						rigidbody.useGravity=false;
						rigidbody.angularDrag=500;
						rigidbody.isKinematic=true;

				}
             
            }
        }

		///Colliosion with top poles 
        if (collision.collider.tag == "Pole" && polehit)
        {
            // polehit limits these pole effects (sound, dust, bar texture and bounce) to the first
            // pole contact.
            checkballPos = true;
            SoundManager.Instance.PlaySFX("Sfx_Polehit");
            // Only the first contact point is used to place the dust and bar effects.
            ContactPoint contact = collision.contacts[0];   // hitting pole pix paricles creation
            hitPoint = contact.point;
            dustObject = Instantiate(dustPrefab, hitPoint, Quaternion.identity) as GameObject;
            rigidbody.velocity = Vector3.zero;
            // Sends the ball straight back out of the goal at 5 units per second, whatever its
            // incoming speed.
            rigidbody.velocity = new Vector3(0, 0, -5);

			 

			  bartextureClone = Instantiate(bartexturePref,hitPoint, bartexturePref.transform.rotation) as GameObject ;

            Destroy(dustObject, 2f);
            Destroy(bartextureClone, 1f);

            // The missed popup appears only if no goal, miss or target hit has already cleared
            // stopPolePop and no trigger has fired yet.
            if (stopPolePop && !goalkeeepercollision)
            {
                ComingMissedPopUp();
                
            }
            polehit = false;







        }

        if (collision.collider.tag == "Target")
        {
            
            // Handed to Update, which scales and pops this board on the following frames.
            hitTarget = collision.collider.gameObject;
            showScaling = true;
          

          



        }
    }

    /// <summary>
    /// Both branches wait 0.2 seconds. If the ball is then on the near side of the goal midpoint in
    /// z and no miss has been counted yet, it counts as a miss.
    /// </summary>
    IEnumerator BallPos()
    {
        if (GameManager.instance.currentGameMode == GameMode.Penalty)
        {
            yield return new WaitForSeconds(0.2f);
            
        }
        else
        {
            yield return new WaitForSeconds(0.2f);
           
        }

        if (transform.position.z < goalPostMidPoint.transform.position.z && missedscore)
        {
            missedFun();
            missedscore = false;
        }
    }

    /// <summary>
    /// After 1.8 seconds it only logs whether goalSuccess is set; it changes no game state.
    /// </summary>
    public IEnumerator goalTest()
    {
        yield return new WaitForSeconds(1.8f);
        if (goalSuccess)
        {
            print("goalSuccess");
           
        }
        else
        {
            print("goalmissed");
        }
        
    }



    /// <summary>
    /// Spawns the popup prefab and points its ScreenManager at the goal screen; ComingMissedPopUp
    /// does the same for the missed screen.
    /// </summary>
    private void ComingPopUp()
    {

        GameObject popUp = Instantiate(_PopUpSubScreenPrefab) as GameObject;
		popUp.GetComponent<ScreenManager>().defaultScreen="GoalPopUp";
 

    }
    private void ComingMissedPopUp()
    {

        GameObject popUp = Instantiate(_PopUpSubScreenPrefab) as GameObject;
        popUp.GetComponent<ScreenManager>().defaultScreen = "MissedPopUp";
        
    }

    /// <summary>
    /// Score popups spawned at a popped board or power-up and destroyed 2 seconds later.
    /// </summary>
    public GameObject target5, target10, target25;
    /// <summary>
    /// Shared between OnCollisionEnter, which sets them, and Update, which animates the board and
    /// clears showScaling.
    /// </summary>
    bool showScaling;
    GameObject hitTarget;
    public GameObject timePowerUP,scorepowerUP,multiplerUP;
    public GameObject _PopUpSubScreenPrefab;

}
