/*
 * Turns a mouse or touch drag that starts near the ball into a kick, then into curl. LateUpdate
 * runs a state machine on meFlickStatus: Ildle waits for a press near the ball's screen point,
 * CapturingInput hands each frame to HandleCapturingInput until a release or timeout is judged,
 * and CapturingSwing feeds later sideways drag to the ball as lateral velocity. A judged kick
 * becomes a force through GetAngle and GetSpeed, is applied through FlickItemHandler, and updates
 * the camera, goalkeeper and attempt counters. Update separately slows time while the ball is near
 * a target area.
 */
using UnityEngine;

public class FlickHandler : MonoBehaviour
{
    /// <summary>
    /// Half-width in pixels of the press area around the ball's screen point; see the Ildle case in
    /// LateUpdate.
    /// </summary>
    public int detectionRange;
    /// <summary>
    /// Seconds a drag may be held before it is judged even without a release.
    /// </summary>
    public float _fMaxTimeOfFlick = 0.2f;

    /// <summary>
    /// Grows while the button is held during input capture and keeps growing after the kick, where
    /// it gates the start of curl.
    /// </summary>
    private float mfFlickTime;
    /// <summary>
    /// Kick direction from GetAngle; its y is remapped and clamped before it is scaled into a
    /// force.
    /// </summary>
    public Vector3 mvWorldAngle;
    private Vector3 mvTouchStart, mvTouchMove, mvTouchEnd;
    
    private bool mbValidFlickFound = false;
    public eFLICK_STATUS meFlickStatus = eFLICK_STATUS.Ildle;
    /// <summary>
    /// Last pointer position used for curl; it starts at the release point of the kick.
    /// </summary>
    private Vector2 mvPrevTouchPos;

    public ResolutionHelper _resHelper;
    public GameObject _flickItemGO;
    public bool _bFlickEnable = false;
    public eFLICK_TYPE _eFlickType;
    /// <summary>
    /// Minimum pixel distance, used both for the vertical drag that makes a drag valid and for the
    /// total swipe length at judgement.
    /// </summary>
    public int _iComfortZone;
    /// <summary>
    /// Point whose nearness to the ball starts slow motion.
    /// </summary>
    public Vector3 _targetAreaForSlowMotion;

    public bool _bEnableSlowMotion = true;
    public float _fSlowMotionPlayTime = 2f;
    public float _distForSlowMotion = 1f;
    
    private bool mbPlayingSlowMotion = false;
    /// <summary>
    /// Scaled seconds of slow motion played so far; it is zeroed at each kick and by
    /// RepositionBall.
    /// </summary>
    private float mfSlowMotionPlayedTime = 0f;


    public static FlickHandler instance;
    public GameObject trailObject;

    bool iosDevice = false;
    Ray ray;
    RaycastHit hit;

    Vector3 startPoint;
    Vector3 endPoint;
    Vector3 worldinilPos;
    Vector3 worldfinalPos;
    public Balltype balltype;
    public int ballIndex;
    public GameObject tutorial;
    private float swipeDist;
    /// <summary>
    /// The mouse path reads input only while this is true; it is cleared once a release or timeout
    /// reaches judgement with a ball present.
    /// </summary>
    public bool gamestart = true;



    // Use this for initialization
    void Start()
    {
        instance = this;
        mbValidFlickFound = false;
        Application.targetFrameRate = 60;
        // Selects the touch path in HandleCapturingInput on iPhone builds and the mouse path
        // everywhere else.
        iosDevice = Application.platform == RuntimePlatform.IPhonePlayer;
    }

    void Awake()
    {
    }

    /// <summary>
    /// Puts the ball at the origin at rest and zeroes the slow-motion timer so slow motion can
    /// start again.
    /// </summary>
    void RepositionBall()
    {
        _flickItemGO.transform.position = Vector3.zero;
        _flickItemGO.rigidbody.velocity = Vector3.zero;
        _flickItemGO.rigidbody.angularVelocity = Vector3.zero;
        mfSlowMotionPlayedTime = 0;
    }

    /// <summary>
    /// Projects the release point to world space with this object's camera. Loop maps it through
    /// _resHelper and lifts y by 200 pixels, ShootInADirection lifts raw y by 100, both at depth
    /// (nearClipPlane - 100) × 1.8, e.g. -179.46 for a near plane of 0.3. Throw uses depth
    /// nearClipPlane - 100 and normalizes the result.
    /// </summary>
    void GetAngle()
    {
        switch( _eFlickType )
        {
            case eFLICK_TYPE.Loop:
                mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(
                _resHelper.getRelX(mvTouchEnd.x),
                _resHelper.getRelY(mvTouchEnd.y + 200),
                ((camera.nearClipPlane - 100) * 1.8f) ));
                break;
            case eFLICK_TYPE.ShootInADirection:
                mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(
                mvTouchEnd.x,
                mvTouchEnd.y + 100,
                ((camera.nearClipPlane - 100) * 1.8f) ));
                break;
            case eFLICK_TYPE.Throw:
                mvWorldAngle = camera.ScreenToWorldPoint(new Vector3(
                mvTouchEnd.x,
                _resHelper.getRelY( mvTouchEnd.y ),
                camera.nearClipPlane - 100));
                mvWorldAngle.Normalize();
                break;
        }        
    }

    /// <summary>
    /// Speed is swipe pixels over flick seconds, negated at the end. Loop divides by 2000: 400 px
    /// in 0.2 s gives 2000, then 1, returned as -1. Throw halves and caps at 800: the same drag
    /// gives 1000, capped, so -800. ShootInADirection and any other type return zero.
    /// </summary>
    float GetSpeed(float swipeDist)
    {
        float flickAcc = 0f;
        switch( _eFlickType )
        {
            case eFLICK_TYPE.Loop:
                flickAcc = swipeDist / mfFlickTime;
                flickAcc /= 2000;
                break;
            case eFLICK_TYPE.Throw:
                flickAcc = swipeDist / mfFlickTime;
                flickAcc /= 2;
                if( flickAcc > 800 )
                {
                    flickAcc = 800;
                }
                break;
        }
        flickAcc *= -1;
        return flickAcc;

    }

    /// <summary>
    /// Judges the drag each frame, by mouse off iPhone and by touch on it; both paths build the
    /// kick the same way but differ in their thresholds and early exits.
    /// </summary>
    void HandleCapturingInput()
    {
        if (!iosDevice)
        {
            if (gamestart)
            {
                
                   mvTouchMove = Input.mousePosition;
                    // A release before the drag became valid drops back to Ildle so the next
                    // press starts fresh at the ball.
                    if (!mbValidFlickFound && !Input.GetMouseButton(0))
                    {
                        meFlickStatus = eFLICK_STATUS.Ildle;
                        return;
                    }
                    // A drag that ends below its start point is ignored this frame, without
                    // leaving the state.
                    Vector2 vSwipeDirection = new Vector2(mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y);
                    if (vSwipeDirection.y < 0.0f)
                    {
                        return;
                    }
                    if (Input.GetMouseButton(0))          //mouse down and still
                    {
                        // Validity follows the current vertical distance from the start, so
                        // drifting back inside the comfort zone unsets it.
                        if (Mathf.Abs(mvTouchMove.y - mvTouchStart.y) < _iComfortZone)
                        {
                            mbValidFlickFound = false;
                        }
                        else
                        {
                            mbValidFlickFound = true;
                        }
                        mfFlickTime += Time.deltaTime;
                    }

                    if (mbValidFlickFound)
                    {
                        // Judged on release, or once the button has been held longer than
                        // _fMaxTimeOfFlick.
                        if (Input.GetMouseButtonUp(0) || mfFlickTime > _fMaxTimeOfFlick)
                        {
                            _flickItemGO = GameObject.Find("Football");
                            if (_flickItemGO == null)
                                return;
                            Vector2 vSwipe = new Vector2(mvTouchMove.x - mvTouchStart.x, mvTouchMove.y - mvTouchStart.y);

                            // A total swipe shorter than the comfort zone cancels; one exactly
                            // equal to it also fails the next test.
                            if (vSwipe.magnitude < _iComfortZone)
                            {
                                mbValidFlickFound = false;
                            }
                            if (mbValidFlickFound && vSwipe.magnitude > _iComfortZone)
                            {

                                mvTouchEnd = mvTouchMove;

                                GetAngle();
                                
                                float fFlickAcc = GetSpeed(vSwipe.magnitude);
                                // Base acceleration that each ball type adds its weighted speed
                                // to.
                                float fixedFlickRate = -1200;

                                // Remaps y, e.g. 0.5 becomes 0.02. Results below -0.176 are
                                // clamped to -0.237 for swipes longer than 300 pixels and to
                                // -0.173 for shorter ones.
                                mvWorldAngle.y = -0.28f + ( mvWorldAngle.y * 0.6f );
                                if (vSwipe.magnitude > 300&&mvWorldAngle.y < -0.176f)
                                {
                                    mvWorldAngle.y = -0.237f;
                                }
                                if (mvWorldAngle.y < -0.176f && vSwipe.magnitude < 300)
                                {
                                    mvWorldAngle.y = -0.173f;
                                }

                                // Each ball index sets its texture and speed weight. With GetSpeed
                                // at -800, index 0 gives -1200 + 2 × -800 = -2800, index 1 gives
                                // -4000 and index 3 gives -2160. Index 2 also sets swingIndex to
                                // 1, and index 3 fixes y at -0.16.
                                switch (ballIndex)
                                {
                                    case 0:
                                        _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                        fFlickAcc = fixedFlickRate + 2 * fFlickAcc;
                                        break;
                                    case 1:
                                        _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                        fFlickAcc = fixedFlickRate + 3.5f * fFlickAcc;
                                        break;
                                    case 2:
                                        _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                        fFlickAcc = fixedFlickRate + 2 * fFlickAcc;
                                        _flickItemGO.GetComponent<FlickItemHandler>().swingIndex = 1;
                                        break;
                                    case 3:
                                        _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                        fFlickAcc = fixedFlickRate + 1.2f * fFlickAcc;
                                        mvWorldAngle.y = -0.16f;
                                        if (vSwipe.magnitude > 300 && mvWorldAngle.y < -0.17)
                                        {
                                            mvWorldAngle.y = -0.2f;
                                        }
                                        break;
                                }
                                // x and z scale with the acceleration, y with a fixed -2130, so a
                                // y of -0.237 gives an upward 504.81.
                                Vector3 vFinalFlickAcc = new Vector3(mvWorldAngle.x * fFlickAcc, mvWorldAngle.y * -2130 ,mvWorldAngle.z * fFlickAcc);
                              
                                // In Challenges a countdown at zero or below ends the method
                                // before any force, leaving the state at CapturingInput and
                                // gamestart unchanged.
                                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                                {
                                    if (CountDown.instance.CountDownNumberSET <= 0)
                                    {
                                        return;
                                    }
                                }
                                _flickItemGO.GetComponent<FlickItemHandler>().AddForce(vFinalFlickAcc);
                                _flickItemGO.name = "Football";
                                SoundManager.Instance.PlaySFX("Sfx_BallKick");	
                                gameObject.GetComponent<SmoothFollow>().enabled = false;
                                // Camera control passes from SmoothFollow to CameraScript, which
                                // follows this ball through the shot.
                                gameObject.GetComponent<CameraScript>().SwitchCamera(_flickItemGO.transform, true);
                                // up × forward is the world x axis, so the torque spins the ball
                                // about x.
                                Vector3 axisOfRotation = Vector3.Cross(Vector3.up, Vector3.forward);
                                _flickItemGO.rigidbody.AddTorque(axisOfRotation * 2000, ForceMode.Force);
                                mfSlowMotionPlayedTime = 0;
                                NewGoalkeeper.instance.isAnimation = false;
                                NewGoalkeeper.instance.callingAnimation(false);
                                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                                {
                                    // The integer Random.Range excludes its upper bound, so point
                                    // 0 or 1 is picked.
                                    NewGoalkeeper.instance.firstMoveObjpos = NewGoalkeeper.instance.firstMovePoint[Random.Range(0, 2)];
                                    NewGoalkeeper.instance.isgoalkeeperfirstmove = true;
                                }
                                GameObject.Find("GoalkeeperAi").animation.CrossFade("idle");
                                // From here LateUpdate routes frames to HandleCapturingSwing;
                                // mfFlickTime is left as it was.
                                meFlickStatus = eFLICK_STATUS.CapturingSwing;
                                mvPrevTouchPos = mvTouchEnd;
                                if (GameManager.instance.currentGameMode == GameMode.Penalty)
                                {
                                    GameManager.instance.penaltyAttempts += 1;
                                }
                                if (GameManager.instance.currentGameMode == GameMode.Freekick)
                                {
                                    GameManager.instance.freekickAttempts += 1;
                                }
                                if (GameManager.instance.currentGameMode == GameMode.Challenges)
                                {
                                    GameManager.instance.challengeAttempts += 1;
                                }

                                mbValidFlickFound = false;
                            }
                            gamestart = false;
                        }
                    } 
                
            }
        }
        else
        {
            // Touch path: the pointer is read through Input.mousePosition while exactly one touch
            // is down.
            if (Input.touchCount == 1)
            {
                Vector3 pos = Input.mousePosition;
                Vector2 vSwipeDirection = new Vector2(pos.x - mvTouchStart.x, pos.y - mvTouchStart.y);
                // Unlike the mouse path, a downward drag here resets to Ildle and drops validity.
                if (vSwipeDirection.y < 0.0f)
                {
                    meFlickStatus = eFLICK_STATUS.Ildle;
                    mbValidFlickFound = false;
                    return;
                }
                // Any press at x below 225 pixels is rejected and the state reset to Ildle.
                if (pos.x<10||pos.x < 225)
                {
                    meFlickStatus = eFLICK_STATUS.Ildle;
                    mbValidFlickFound = false;
                    return;
                } 
                 if (Input.GetMouseButton(0))          //mouse down and still
                {
                    if (Mathf.Abs(pos.y - mvTouchStart.y) < _iComfortZone)
                    {
                        mbValidFlickFound = false;
                    }
                    else
                    {
                        mbValidFlickFound = true;
                    }
                    mfFlickTime += Time.deltaTime;
                }
                 
                if (!mbValidFlickFound && !Input.GetMouseButton(0))
                {
                    meFlickStatus = eFLICK_STATUS.Ildle;
                    return;
                }

                // Evaluates as (valid and released) or timed out, so a timeout reaches the length
                // checks below even for an invalid drag.
                if (mbValidFlickFound && Input.GetMouseButtonUp(0) || mfFlickTime > _fMaxTimeOfFlick)
                {
                     _flickItemGO = GameObject.Find("Football");

                    if (_flickItemGO == null)
                        return;
                    Vector2 vSwipe = new Vector2(pos.x - mvTouchStart.x, pos.y - mvTouchStart.y);

                    if (vSwipe.magnitude < _iComfortZone)
                    {
                        mbValidFlickFound = false;
                    }
                    
                    if (mbValidFlickFound && vSwipe.magnitude > _iComfortZone)
                    {
                        

                        mvTouchEnd = pos;

                        

                        GetAngle();
                        


                        float fFlickAcc = GetSpeed(vSwipe.magnitude);

                        float fixedFlickRate = -1200;

                        mvWorldAngle.y = -0.28f + (mvWorldAngle.y * 0.6f);
                        // Same remap as the mouse path but with a 500-pixel split and -0.165 for
                        // short swipes; the y scale below is -2100 instead of -2130.
                        if (vSwipe.magnitude > 500 && mvWorldAngle.y < -0.176f)
                        {
                            mvWorldAngle.y = -0.237f;
                        }
                        if (mvWorldAngle.y < -0.176f && vSwipe.magnitude < 500)
                        {
                            mvWorldAngle.y = -0.165f;
                        }

                        switch (ballIndex)
                        {
                            case 0:
                                _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                fFlickAcc = fixedFlickRate + 2 * fFlickAcc;
                                break;
                            case 1:
                                _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                fFlickAcc = fixedFlickRate + 3.5f * fFlickAcc;
                                break;
                            case 2:
                                _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                fFlickAcc = fixedFlickRate + 2 * fFlickAcc;
                                _flickItemGO.GetComponent<FlickItemHandler>().swingIndex = 1;
                                break;
                            case 3:
                                _flickItemGO.renderer.material.SetTexture("_MainTex", GameManager.instance.ballsTexture[ballIndex]);
                                fFlickAcc = fixedFlickRate + 1.2f * fFlickAcc;
                                mvWorldAngle.y = -0.16f;
                                if (vSwipe.magnitude > 300 && mvWorldAngle.y < -0.17)
                                {
                                    mvWorldAngle.y = -0.2f;
                                }

                                break;
                        }

                        Vector3 vFinalFlickAcc = new Vector3(mvWorldAngle.x * fFlickAcc, mvWorldAngle.y*-2100 , mvWorldAngle.z * fFlickAcc);

                        if (GameManager.instance.currentGameMode == GameMode.Challenges)
                        {
                            if (CountDown.instance.CountDownNumberSET <= 0)
                            {
                                return;
                            }
                        }
                        
                        _flickItemGO.GetComponent<FlickItemHandler>().AddForce(vFinalFlickAcc);
                        _flickItemGO.name = "Football";
                        

                        gameObject.GetComponent<SmoothFollow>().enabled = false;
                        gameObject.GetComponent<CameraScript>().SwitchCamera(_flickItemGO.transform, true);
                        
                        Vector3 axisOfRotation = Vector3.Cross(Vector3.up, Vector3.forward);
                        _flickItemGO.rigidbody.AddTorque(axisOfRotation * 2000, ForceMode.Force);
                        
                        

                        mfSlowMotionPlayedTime = 0;
                        NewGoalkeeper.instance.isAnimation = false;
                        NewGoalkeeper.instance.callingAnimation(false);
                        if (GameManager.instance.currentGameMode == GameMode.Penalty)
                        {
                            NewGoalkeeper.instance.firstMoveObjpos = NewGoalkeeper.instance.firstMovePoint[Random.Range(0, 2)];
                            NewGoalkeeper.instance.isgoalkeeperfirstmove = true;
                        }
                        GameObject.Find("GoalkeeperAi").animation.CrossFade("idle");
                        SoundManager.Instance.PlaySFX("Sfx_BallKick");
                        

                        meFlickStatus = eFLICK_STATUS.CapturingSwing;
                       
                        mvPrevTouchPos = mvTouchEnd;
                        if (GameManager.instance.currentGameMode == GameMode.Penalty)
                        {
                            GameManager.instance.penaltyAttempts += 1;
                        }
                        if (GameManager.instance.currentGameMode == GameMode.Freekick)
                        {
                            GameManager.instance.freekickAttempts += 1;
                        }
                        if (GameManager.instance.currentGameMode == GameMode.Challenges)
                        {
                            GameManager.instance.challengeAttempts += 1;
                        }
                        mbValidFlickFound = false;
                    }
                }
            }

            if ((Input.touchCount > 1))
            {
                return;
                 
            }
        }
    }    

    /// <summary>
    /// While the button is held, sets the ball's curl from how far the pointer has moved sideways
    /// from the release point, relative to screen width.
    /// </summary>
    void HandleCapturingSwing()
    {
        if( _flickItemGO == null )
        {
            return;
        }
        if (!Input.GetMouseButton(0))
            return;
        
        Vector3 pos = Input.mousePosition;

        float fDistTotal = Mathf.Abs(mvPrevTouchPos.x - mvTouchEnd.x);
        float fDistRun = Mathf.Abs(pos.x - mvTouchEnd.x);

        // prevPos jumps to the current pointer when that is farther in x from the release point
        // than the stored position.
        if (fDistTotal < fDistRun)
        {
            mvPrevTouchPos = pos;
        }
        
        // 35 times the x offset as a fraction of screen width: 128 pixels on a 1280-wide screen
        // gives 3.5. FlickItemHandler ignores targets of magnitude 1 or less.
        float fLateralVelocity = 35 * ((mvPrevTouchPos.x - mvTouchEnd.x)/Screen.width);
        Vector3 vLateralVelocity = new Vector3(fLateralVelocity, 0.0f, 0.0f);
        _flickItemGO.GetComponent<FlickItemHandler>().SetLateralVelocity(vLateralVelocity);
        // Stored for the next frame's comparison.
        mvPrevTouchPos = pos;
    }

    public void setStatus(eFLICK_STATUS status)
    {
        meFlickStatus = status;
    }

    /// <summary>
    /// Input is read once a frame, after every Update, so each Down and Up event is seen once.
    /// </summary>
    void LateUpdate()
    {
        if( _flickItemGO == null )
        {
            return;
        }
        if( Input.GetMouseButtonDown( 0 ) )
        {
            // Runs on any press, before the enable check, so the start point updates even while
            // flicking is disabled.
            mvTouchStart = mvTouchMove;
        }
        // With flicking disabled the state machine does not advance.
        if( !_bFlickEnable )
        {
            return;
        }
        switch( meFlickStatus )
        {
            case eFLICK_STATUS.Ildle:
                Vector3 pos = Input.mousePosition;
                // A press counts if its x is within detectionRange of the ball's screen point and
                // its y is below that point's y plus detectionRange; there is no lower bound on y.
                Vector3 posInScreen = Camera.main.WorldToScreenPoint( _flickItemGO.transform.position );
         
               float mousePosX = Input.mousePosition.x;
               float mousePosY = Input.mousePosition.y;

                    if (Input.GetMouseButtonDown(0) &&
                    mousePosX < (posInScreen.x + detectionRange))
                    {
                        if (mousePosX > (posInScreen.x - detectionRange))
                        {
                            if (mousePosY < (posInScreen.y + detectionRange))
                            {
                                mvTouchStart = pos;
                                mvTouchMove = pos;
                                mfFlickTime = 0.0f;
                                meFlickStatus = eFLICK_STATUS.CapturingInput;
                            }

                        }
                    }
                
                break;
            case eFLICK_STATUS.CapturingInput:
                HandleCapturingInput();
                break;
            case eFLICK_STATUS.CapturingSwing:
                // Curl is read only after 0.1 s more. mfFlickTime is not reset at the kick, so
                // time already spent on the drag counts toward it.
                mfFlickTime += Time.deltaTime;
                if(mfFlickTime > 0.1f )
                {
                    HandleCapturingSwing();
                }
                break;
            // Flicked lasts one frame; this method never leaves WaitingForFlickItem, so only
            // setStatus or the public field moves it on.
            case eFLICK_STATUS.Flicked:
                meFlickStatus = eFLICK_STATUS.WaitingForFlickItem;
                break;
            case eFLICK_STATUS.WaitingForFlickItem:
                break;
        }
    }

    void Update()
    {
        HandleSlowMotionEffect();
    }

    /// <summary>
    /// Starts slow motion once the ball comes within _distForSlowMotion of the target area: time
    /// runs at 0.4 and physics steps at 0.005. Time.deltaTime is scaled, so a play time of 2 lasts
    /// about 5 real seconds before normal speed and a 1/60 physics step return.
    /// </summary>
    private void HandleSlowMotionEffect()
    {
        if (mfSlowMotionPlayedTime > -1f && !mbPlayingSlowMotion && _bEnableSlowMotion && _flickItemGO != null)
        {
            Vector3 currentPos = _flickItemGO.transform.position;
            float fSlowMotionStartDistance = new Vector3(
                currentPos.x - _targetAreaForSlowMotion.x,
                currentPos.y - _targetAreaForSlowMotion.y,
                currentPos.z - _targetAreaForSlowMotion.z ).magnitude;
            if (fSlowMotionStartDistance < _distForSlowMotion)
            {
                Time.timeScale = 0.4f;
                Time.fixedDeltaTime = 0.005f;
                mbPlayingSlowMotion = true;
                mfSlowMotionPlayedTime = 0;
            }
        }
        if (mbPlayingSlowMotion)
        {
            mfSlowMotionPlayedTime += Time.deltaTime;
            if (mfSlowMotionPlayedTime > _fSlowMotionPlayTime)
            {
                Time.timeScale = 1f;
                Time.fixedDeltaTime = 1.0f / 60f;
                // -100 keeps the start test above false until a kick or RepositionBall zeroes the
                // timer.
                mfSlowMotionPlayedTime = -100f;
                mbPlayingSlowMotion = false;
                
            }
        }
    }

}
