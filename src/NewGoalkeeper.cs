/*
 * Drives the AI goalkeeper. Each frame Update runs goalkeeperMove, then the idle animation cycle,
 * then an optional glide to firstMoveObjpos. goalkeeperMove either chases the flicked ball while
 * IsGoalKeeperMove is set or wanders between WavePoints. goalkeeperSelection picks
 * GoalkperSenstivity from per-country easy, medium or hard tables according to goalhappening,
 * which resets when the shot side changes. Pause and Resume are subscribed to GameEventManager in
 * Start and freeze or restore the ball; DestroyObject removes them before destroying the keeper.
 */
using UnityEngine;
using System;
public class NewGoalkeeper : MonoBehaviour {

	/// <summary>
	/// When true, goalkeeperMove chases FlickHandler's flicked ball; it is cleared once the ball
	/// gets past the keeper.
	/// </summary>
	bool isGoalkeeperMove = false;
	public Vector3 initialGoalkeeperPos;
	public Vector3 initialGoalkeperRotation;
	private float displacement;
    private float distance;
    private float goalkperSenstivity;
    public static NewGoalkeeper instance;
    /// <summary>
    /// Wander targets. Start and newAipos index only 0 to 2, so at least three entries are
    /// required.
    /// </summary>
    public Transform[] WavePoints;
    public Vector3 currentAIPos;
    public GameObject soccer;
    /// <summary>
    /// Ball velocity saved by Pause and put back by Resume.
    /// </summary>
    Vector3 KinVelocity;
    public bool isAnimation = true;
	/// <summary>
	/// A value of 2, 4 or 6 halts wandering. Outside penalty mode it also starts the holding
	/// animation once.
	/// </summary>
	public int catchValue;
	public AIasCountry aiAsCountry;
	public bool isholdingAnimation = true;
	/// <summary>
	/// Side flags for goalhappeningValueReinitialize. Both start true, so the first shot to either
	/// side resets the counter.
	/// </summary>
	private bool isDirectionChangedleft= true;
	private bool isDirectionChangedright= true;

	public GameObject[] firstMovePoint;
	public GameObject firstMoveObjpos;
	public bool isgoalkeeperfirstmove;
	public float animationTime;
	/// <summary>
	/// Difficulty tier selector: 0 or less picks easy, 1 to 2 picks medium, and above 2 picks hard.
	/// </summary>
	public int goalhappening;
	public USA usaGoalkeeper;
	public Uk ukGoalkeeper;
	public Brazil brazilGoalkeeper;
	public Argentina argentinaGlkpr;
	public France franceGoalkeeper;
	public Germany germanyGaoalkeeper;
	public Spain spaingolkeeper;


	#region goalkeeper serialisation class

	/// <summary>
	/// Sensitivity tables. goalkeeperSelection reads easy[0..3], medium[0..2] and hard[0..1], so
	/// each array needs at least four, three and two entries. The other country types below share
	/// this layout.
	/// </summary>
	[System.Serializable]
	public class USA{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}
	/// <summary>
	/// Read for AIasCountry.England.
	/// </summary>
	[System.Serializable]
	public class Uk{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}
	/// <summary>
	/// Read for AIasCountry.Colombia.
	/// </summary>
	[System.Serializable]
	public class Brazil{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}
	[System.Serializable]
	public class Argentina{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}
	[System.Serializable]
	public class France{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}

	[System.Serializable]
	public class Germany{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}
	[System.Serializable]
	public class Spain{
		public float[] easy;
		public float[] medium;
		public float[] hard;
	}

	#endregion


	#region Properties

    public float GoalkperSenstivity
    {
        get { return goalkperSenstivity; }
        set { goalkperSenstivity = value; }
    }

    public float Distance
    {
        get { return distance; }
        set { distance = value; }
    }

    public float Displacement
    {
        get { return displacement; }
        set { displacement = value; }
    }

    public bool IsGoalKeeperMove
    {
        get { return isGoalkeeperMove; }
        set { isGoalkeeperMove = value; }
    }


	#endregion

	void Start () {
        // Set here rather than in Awake, so scripts reading NewGoalkeeper.instance before this
        // Start runs see null or a previous keeper.
        instance = this;
        initialGoalkeeperPos = transform.position;
		initialGoalkeperRotation = transform.eulerAngles;
        currentAIPos = WavePoints[UnityEngine.Random.Range(0,3)].position;
        // Paired with the removals in DestroyObject. TriggerGameStart also drops these
        // subscribers.
        GameEventManager.Pause += new GameEventManager.GameEvent(Pause);
        GameEventManager.Resume += new GameEventManager.GameEvent(Resume);
    }
	
	// Update is called once per frame
	void Update () {
		goalkeeperMove ();
        if (isAnimation)
        {
            callingAnimation(true);    
        }

		goalKeeperFirstMove ();
	
	}

	void goalKeeperFirstMove(){
        if (isgoalkeeperfirstmove)
        {
            // Moves at 5 units per second. MoveTowards lands exactly on the target at the last
            // step, so the == test ends the glide.
            transform.position = Vector3.MoveTowards(transform.position, firstMoveObjpos.transform.position, 5 * Time.deltaTime);
            if (transform.position == firstMoveObjpos.transform.position)
            {
                isgoalkeeperfirstmove = false;
            }
        }
	}

	void goalkeeperMove ()
	{
		if (IsGoalKeeperMove) {

						if (FlickHandler.instance._flickItemGO != null) {
                            isAnimation = false;
                            callingAnimation(false);
								// Speed is distance divided by ball speed, times sensitivity. For
								// example, distance 10, ball speed 20 and sensitivity 4 give 0.5 ×
								// 4 = 2 units per second, so a faster ball makes the keeper
								// slower.
								float timeRequired = distance / FlickHandler.instance._flickItemGO.rigidbody.velocity.magnitude;
								transform.position = Vector3.MoveTowards (transform.position, FlickHandler.instance._flickItemGO.transform.position, (timeRequired) * Time.deltaTime * goalkperSenstivity);
                            
								// The chase ends once the ball is more than 0.5 past the keeper
								// along z; this also cancels a pending first move.
								if (FlickHandler.instance._flickItemGO.transform.position.z > transform.position.z + 0.5f) {
										IsGoalKeeperMove = false;
                        isgoalkeeperfirstmove = false;
									}
							
						}

		} else if (GameManager.instance.gameMode == GameMode.Penalty) {

					// In penalty mode only USA, England and Colombia keepers wander; other
					// countries stand still. The break inside the catchValue test leaves the
					// switch without moving.
					switch (aiAsCountry){
					case AIasCountry.USA:
					case AIasCountry.England:
					case AIasCountry.Colombia:
						if (catchValue == 2 || catchValue == 4 || catchValue == 6) {
						
							break;
						
						}
						transform.position = Vector3.MoveTowards (transform.position, currentAIPos, 0.7f * Time.deltaTime);

						// A new target is picked only on arrival and only while soccer is
						// assigned; otherwise the keeper rests on the reached point.
						if (transform.position == currentAIPos && soccer != null){
							currentAIPos = newAipos();
						}
							break;

					default:
						break;
					}


				} else {
				 
				 // Plays the holding clip once and returns. After that, isholdingAnimation stays
				 // false, which stops movement toward currentAIPos.
				 if (catchValue == 2 || catchValue == 4 || catchValue == 6) {
						if(isholdingAnimation){
						isAnimation = false;
						callingAnimation(false);
						animation.CrossFade ("holding");
						Debug.Log("holdinganimation");
						isholdingAnimation = false;
						return;
						}
				}

                if (isholdingAnimation)
                {
                    transform.position = Vector3.MoveTowards(transform.position, currentAIPos, 0.7f * Time.deltaTime);
                }
				
					if (transform.position == currentAIPos && soccer != null) {
				
							currentAIPos = newAipos ();
					}

		}
	}

	/// <summary>
	/// If the ball is to the right of the keeper and currenAngle exceeds 22.5, picks WavePoints 1
	/// or 2; every other case picks 0 or 1. The integer Random.Range excludes its upper bound.
	/// </summary>
	Vector3 newAipos(){
		Vector3 newPos;
        if (soccer.transform.position.x >  transform.position.x && GameManager.instance.currenAngle > 22.5f)
        {
            newPos = WavePoints[UnityEngine.Random.Range(1,3)].position;
        }
        else if (soccer.transform.position.x < transform.position.x && GameManager.instance.currenAngle > 22.5f)
        {

            newPos = WavePoints[UnityEngine.Random.Range(0, 2)].position;
        }
        else
        { 
            newPos = WavePoints[UnityEngine.Random.Range(0, 2)].position;
			       
         }
		return newPos;
	}

	//goalkeeper Condition
	public void goalkeeperSelection(AIasCountry aiAsCountry, int i){
		// Values of i other than 0 or 1, and unlisted countries, leave the sensitivity unchanged.
		// In each branch the side reset runs first, then goalhappening chooses the tier; for
		// example, 3 for Spain picks spaingolkeeper.hard[0] or [1]. Only the USA branches log the
		// result.
		switch (aiAsCountry) {
			
		case AIasCountry.USA:
							switch (i){
				case 0:
							goalhappeningValueReinitialize (i);

							if (goalhappening > 0 && goalhappening <= 2) {
									GoalkperSenstivity = usaGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
									}

							else if (goalhappening > 2) {
							GoalkperSenstivity = usaGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
							} else {
							GoalkperSenstivity = usaGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
						}
							Debug.Log (GoalkperSenstivity + "  goalhappening " + goalhappening);
						break;

				case 1:
							goalhappeningValueReinitialize (i);
				
							if (goalhappening > 0 && goalhappening <= 2) {
									GoalkperSenstivity =usaGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
								}
							else if (goalhappening > 2) {
					GoalkperSenstivity = usaGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
								} else {
					GoalkperSenstivity = usaGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
								}
							Debug.Log (GoalkperSenstivity + "  goalhappening " + goalhappening);
						break;
				}
				break;
		case AIasCountry.England:
							switch (i){

							case 0:
								
									goalhappeningValueReinitialize (i);
										if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = ukGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}
										else if (goalhappening > 2) {
									GoalkperSenstivity = ukGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = ukGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
												}
									
								break;

							case 1:
							
									goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = ukGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}
									else if (goalhappening > 2) {
									GoalkperSenstivity = ukGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = ukGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
												}
								
								break;
						 }
				break;
		case AIasCountry.Colombia:
						switch (i){

						case 0:
				
								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
											GoalkperSenstivity = brazilGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}
									else if (goalhappening > 2) {
									GoalkperSenstivity = brazilGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
											} else {
									GoalkperSenstivity = brazilGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
											}
								
							break;
						
						case 1:

								
								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = brazilGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
											}
									else if (goalhappening > 2) {
									GoalkperSenstivity = brazilGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
											} else {
									GoalkperSenstivity = brazilGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
										}
								
							break;
						}
				break;
		case AIasCountry.Argentina:
							switch (i){

							case 0:
							
									goalhappeningValueReinitialize (i);
										if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = argentinaGlkpr.medium [UnityEngine.Random.Range (0, 3)];
							
												}
										else if (goalhappening > 2) {
									GoalkperSenstivity = argentinaGlkpr.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = argentinaGlkpr.easy[UnityEngine.Random.Range (0, 4)];
							
												}
								
								break;

							case 1:

									goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = argentinaGlkpr.medium [UnityEngine.Random.Range (0, 3)];
							
												}
									else if (goalhappening > 2) {
									GoalkperSenstivity = argentinaGlkpr.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = argentinaGlkpr.easy[UnityEngine.Random.Range (0, 4)];
							
												}
				
								break;
						}
			break;

		case AIasCountry.France:
						switch (i){
						case 0:

								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
											GoalkperSenstivity = franceGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
								}
									else if (goalhappening > 2) {
									GoalkperSenstivity = franceGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
										} else {
									GoalkperSenstivity = franceGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
							}
								
								break;

						case 1:
				
								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
											GoalkperSenstivity = franceGoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}
									else if (goalhappening > 2) {
									GoalkperSenstivity = franceGoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
											} else {
									GoalkperSenstivity = franceGoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
											}
								
								break;
						}
				break;

		case AIasCountry.Germany:
						switch (i){
						case 0:
							
								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
											GoalkperSenstivity = germanyGaoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
											}

									else if (goalhappening > 2) {
									GoalkperSenstivity = germanyGaoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
										} else {
									GoalkperSenstivity = germanyGaoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
											}
								
								break;

						case 1:

								goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
											GoalkperSenstivity = germanyGaoalkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
								}
									else if (goalhappening > 2) {
									GoalkperSenstivity = germanyGaoalkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
										} else {
									GoalkperSenstivity = germanyGaoalkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
											}
								
								break;
						}
				break;
		case AIasCountry.Spain:
							switch (i){
							case 0:
								
									goalhappeningValueReinitialize (i);
										if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = spaingolkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}

										else if (goalhappening > 2) {
									GoalkperSenstivity = spaingolkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = spaingolkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
												}
								
								break;
							
							case 1:
								
									goalhappeningValueReinitialize (i);
									if (goalhappening > 0 && goalhappening <= 2) {
												GoalkperSenstivity = spaingolkeeper.medium [UnityEngine.Random.Range (0, 3)];
							
												}
									else if (goalhappening > 2) {
									GoalkperSenstivity = spaingolkeeper.hard[UnityEngine.Random.Range (0, 2)];
							
												} else {
									GoalkperSenstivity = spaingolkeeper.easy[UnityEngine.Random.Range (0, 4)];
							
												}
								
								break;
							}
				break;
		default:

				break;

		}
	}

	public void DestroyObject(){
        // Removing with a new delegate instance works because delegates compare by target and
        // method. Without these removals the static events would keep calling into this destroyed
        // keeper.
        GameEventManager.Pause -= new GameEventManager.GameEvent(Pause);
        GameEventManager.Resume -= new GameEventManager.GameEvent(Resume);
            Destroy(gameObject);
		}


    /// <summary>
    /// Saves the ball's velocity for Resume, then freezes it by making it kinematic.
    /// </summary>
    void Pause()
    {

        if (soccer != null)
        {
            KinVelocity = soccer.rigidbody.velocity;
            soccer.rigidbody.isKinematic = true;
            soccer.rigidbody.useGravity = false;
        }

    }
    /// <summary>
    /// Re-enables physics and gravity, then reapplies the velocity saved by Pause.
    /// </summary>
    void Resume()
    {

        if (soccer != null)
        {
            soccer.rigidbody.isKinematic = false;
            soccer.rigidbody.useGravity = true;
            soccer.rigidbody.velocity = KinVelocity;
        }

    }

	/// <summary>
	/// With true, advances animationTime and cross-fades "start" in the first 0.1 s, "provoke" from
	/// 1 to 2 s and "idle" from 2 to 3 s. "start" is skipped if no frame lands in its window, for
	/// example after a 0.2 s first frame. With false, stops the clips but keeps the timer.
	/// </summary>
	public void callingAnimation(bool animationTrue){

		if (animationTrue) {
						animationTime += Time.deltaTime;
						if (animationTime >= 0.0f && animationTime < 0.1f) {
						animation.CrossFade ("start");

				}
			
				if (animationTime >= 1f && animationTime < 2f) {
						

						animation.CrossFade ("provoke");
						
				}
			
				if (animationTime >= 2f && animationTime < 3f) {

						animation.CrossFade ("idle");
						
				}

				// Wraps after 10 s and drops the remainder; for example, 10.02 becomes 0.
				if (animationTime >  10) {
						animationTime = 0f;
				}
		} else {
				animation.Stop("start");
				animation.Stop("provoke");
				animation.Stop("idle");
			
		}
	}


	/// <summary>
	/// A repeat shot to side 0 leaves goalhappening alone until a side-1 call resets it and re-arms
	/// side 0; the reverse also holds.
	/// </summary>
	void goalhappeningValueReinitialize(int i){

				switch (i)
				{
						case 0: 
								if (isDirectionChangedleft == true) {
														goalhappening = 0;
														isDirectionChangedleft = false;
														isDirectionChangedright = true;
														Debug.Log ("isDirectionChangedleft");
								}

						break;
						
						case 1: 
						
								if (isDirectionChangedright == true) {
										goalhappening = 0;
										isDirectionChangedright = false;
										isDirectionChangedleft = true;
										Debug.Log ("isDirectionChangedright");
								}
						break;

				}

	}

}
