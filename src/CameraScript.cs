/*
 * Drives a camera through one shot and back to its start. SwitchCamera(ball, true), called by the
 * kick code, starts a forward phase that moves toward the ball while rising and tilting about its
 * x axis. Once either end of the net, projected to the screen, leaves the middle half of the
 * screen's width, a turning phase yaws toward target and keeps tilting until target's screen point
 * rises a margin above a recorded centre. SwitchCamera(null, false) then disables the script,
 * destroys the ball, restores the starting pose and asks GameManager for a new ball. Start also
 * picks one of three menu tracks at random.
 */
using UnityEngine;
using System.Collections;

public class CameraScript : MonoBehaviour {


    /// <summary>
    /// Point the turning phase aims at; the net's two end points are laid out on either side of it.
    /// </summary>
    public Transform target;
    public Transform ball;  

    /// <summary>
    /// Supplies the starting position and rotation restored after each shot.
    /// </summary>
    public camera camerascript;

    public GameObject Net;
    
    public bool startflag = false;
    public int netLength;

    private LevelManager levelManager;

    public bool fwd = false;
    public int camIndex;

    private GameManager gm;
    private Vector3 leftPoint = new Vector3(0, 0, 0);
    private Vector3 rightPoint = new Vector3(0, 0, 0);

    Vector3 leftBoundryOnScreen;
    Vector3 rightBoundryOnScreen;
    Vector3 centerOnScreen;
    public static CameraScript instance;



    private PenaltyCamera penaltyCameraScrpt;
    private GameObject penaltyCamera;
    public GameObject sideCamPos;
    private bool isSidecamactive = false;


	// Use this for initialization
	void Start () {
        instance=this;
         camerascript = GameObject.FindGameObjectWithTag("MainCamera").GetComponent("camera") as camera;
        // Screen-x limits at 25% and 75% of the width, e.g. 320 and 960 on a 1280-pixel screen;
        // the forward phase stops once a net end crosses either one.
        leftBoundryOnScreen.x = (2.5f * Screen.width) / 10;
        rightBoundryOnScreen.x = (7.5f * Screen.width) / 10;

        gm = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
        levelManager = GameObject.Find("GameController").GetComponent("LevelManager") as LevelManager;

        // The integer overload of Random.Range excludes its upper bound, so this gives 0, 1 or 2.
        int bgmIndex = Random.Range(0, 3);
        switch (bgmIndex)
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
	
	// Update is called once per frame
    void Update()
    {

        if (startflag)
        {
            if (!ball) 
                return;
            Vector3 screenPos = camera.WorldToScreenPoint(target.position);
            if (fwd)
            {
                transform.position = Vector3.MoveTowards(transform.position, ball.position, 5f * Time.deltaTime);

                Quaternion rotation = Quaternion.LookRotation((new Vector3(ball.position.x, transform.position.y, ball.transform.position.z)) - transform.position);

                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 0.2f * Time.deltaTime);
                transform.Translate(1 * Time.deltaTime * Vector3.up, Space.World);
                transform.Rotate(2 * Time.deltaTime * Vector3.right);
                if (camera.WorldToScreenPoint(rightPoint).x > rightBoundryOnScreen.x || camera.WorldToScreenPoint(leftPoint).x < leftBoundryOnScreen.x)
                {
                    fwd = false;
                    // Target's screen point at this moment becomes the baseline for the turning
                    // phase's exit test.
                    centerOnScreen = screenPos;
                }
            }
            else
            {
              
                Quaternion rotation = Quaternion.LookRotation(new Vector3(target.position.x,transform.position.y, target.transform.position.z) - transform.position);
               
                Quaternion smoothRotation = Quaternion.Slerp(transform.rotation, rotation, 2f * Time.deltaTime);
                // Only the turn about the vertical axis is taken from the smoothed rotation; the
                // tilt and roll stay.
                transform.rotation = Quaternion.Euler(transform.eulerAngles.x, smoothRotation.eulerAngles.y, transform.eulerAngles.z);
                transform.Rotate(4 * Time.deltaTime * Vector3.right);
                
                // The margin uses integer division: on a 720-pixel screen it is 28, so the phase
                // ends once target sits more than 28 pixels above the baseline.
                if (screenPos.y > (centerOnScreen.y + (((1 * Screen.height) / 25))))
                {
                    startflag = false;
                    SwitchCamera(null, false);
                
                }

            }
        }
    }

    public void SwitchCamera(Transform obj, bool flag)
    {
        if (flag)
        {
            ball = obj;
            // netLength / 2 is integer division, so a length of 7 puts each end 3 units from
            // target.
            leftPoint = target.position + (netLength / 2) * Vector3.left;
            rightPoint = target.position + (netLength / 2) * Vector3.right;
            centerOnScreen = camera.WorldToScreenPoint(target.position);
            fwd = true;
            startflag = true;
            this.enabled = true;
        }
        else
        {          
            this.enabled = false;
            
            // ball still holds the kicked ball here; GenerateNewBall destroys it before a new one
            // is made.
            GenerateNewBall(ball.gameObject,Net);
           startflag = false;
        }
    }

    void GenerateNewBall(GameObject currentBall, GameObject Net)
    {     
        Destroy(currentBall);      
        transform.position = camerascript.cameraInitialPosition;
        transform.eulerAngles = camerascript.cameraInitialRotation;
        GameManager gameMgr = GameObject.Find("GameController").GetComponent("GameManager") as GameManager;
        gameMgr.GenerateFootball(gameMgr.currentGameMode);

    }
    
    public void CameraReset()
    {	 
        // Hands display back to the parent's camera, then re-seats this one at the parent's origin
        // with the parent's field of view.
        transform.parent.camera.enabled =true;
        this.camera.enabled =false;
        this.transform.localPosition=Vector3.zero;
        this.transform.localRotation=Quaternion.identity;
        this.camera.fieldOfView=this.transform.parent.camera.fieldOfView; 
    }

    /// <summary>
    /// Ends the shot only at the end of the current frame, after its rendering has finished.
    /// </summary>
    IEnumerator GameReset()
    {
        yield return new WaitForEndOfFrame();
        startflag=false;
        SwitchCamera(null,false);
    }
}
