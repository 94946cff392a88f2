/*
 * Applies a kick to the ball and then bends its path. AddForce accepts a single kick, scaled by
 * the ball's distance from the origin, and marks the ball flicked; FixedUpdate then moves its x
 * velocity toward the lateral target given to SetLateralVelocity until the first collision.
 */
using UnityEngine;

public class FlickItemHandler : MonoBehaviour
{
    public Vector3 _posForFlick;
    public ResolutionHelper _resHelper;
    public float _fMaxLateralVelocity = 30;
    private Vector3 mvLateralVelToSet = Vector3.zero;
    private Vector3 mvLateralVelocity = Vector3.zero;
    private eFLICK_ITEM_STATE meFlickItemState;
    private bool mbUpdateLateralVelocity = true;
    private float mfTimeForPos = 1.0f;

    public int swingIndex;

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<TrailRenderer>().enabled = false;
        meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
        transform.RotateAround(new Vector3(1f, 0f, 0f), -50);
        // The flick position is copied from whatever object is named Football, which may be this
        // one.
        GameObject flickItem = GameObject.Find( "Football" );
        if( flickItem != null )
        {
            _posForFlick = flickItem.transform.position;
        }
    }

    void Awake()
    {
    }

    public void AddForce(Vector3 force)
    {
        // The factor is 0.5 + 0.3 × distance / 35: a ball at the origin gets half the force, one
        // 35 units away 0.8 of it.
        float fLayer = gameObject.transform.position.magnitude / 35;
        gameObject.GetComponent<TrailRenderer>().enabled = true;         
        force = force * (.5f + fLayer * .3f);
        // Force reaches only a ball not yet flicked; the state becomes flicked either way, so
        // later calls apply nothing.
        switch( meFlickItemState)
        {
            case eFLICK_ITEM_STATE.comingToFlickPos:
                rigidbody.AddForce( force );
                break;
            case eFLICK_ITEM_STATE.readyForFlick:
                rigidbody.AddForce(force);
                break;
            case eFLICK_ITEM_STATE.flicked:
                break;
        }
        meFlickItemState = eFLICK_ITEM_STATE.flicked;
    }

    /// <summary>
    /// Box colliders spin about y; spheres and any other collider spin about z.
    /// </summary>
    Vector3 GetAxisOfRotation()
    {
        if( this.collider.GetType() == typeof( BoxCollider ))
        {
            return new Vector3( 0 , 1 , 0 );
        }
        else if( this.collider.GetType() == typeof( SphereCollider ))
        {
            return new Vector3( 0 , 0 , 1 );
        }
        return new Vector3( 0 , 0 , 1 );
    }

    public Vector3 getLateralVelocity()
    {
        return mvLateralVelocity;
    }
    public void SetLateralVelocity( Vector3 lateralVelocity )
    {
        mvLateralVelToSet = lateralVelocity;
    }

    public void UpdateLateralVelWithTouch( Vector2 touchPos )
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        if( meFlickItemState == eFLICK_ITEM_STATE.flicked )
        {
            // Nothing in this class sets it back, so curl stops for good at the first contact
            // after the kick.
            mbUpdateLateralVelocity = false;
        }
    }
    void FixedUpdate ()
    {
        if (meFlickItemState == eFLICK_ITEM_STATE.flicked && mbUpdateLateralVelocity)
        {
            Vector3 vVelocity = rigidbody.velocity;
            if (mvLateralVelToSet.magnitude > 1)
            {
                // Moves halfway to target / swingIndex each step, e.g. target 3.5 with swingIndex
                // 1 from rest gives 1.75, 2.625, 3.06. Targets of magnitude 1 or less leave the
                // last value in use.
                mvLateralVelocity = Vector3.Lerp(mvLateralVelocity, (mvLateralVelToSet/swingIndex), 0.5f);
            }
            // Added on every step, so lateral velocity acts as an x acceleration: 1.75 at a 0.02
            // step adds 0.035.
            vVelocity.x += ( mvLateralVelocity.x * Time.fixedDeltaTime );
            rigidbody.velocity = vVelocity;
        }
    }

    void Update()
    {
        switch( meFlickItemState )
        {
            case eFLICK_ITEM_STATE.comingToFlickPos:
                // Distance ignores height, since the y term subtracts the position from itself.
                float dist = new Vector3(this.transform.position.x - _posForFlick.x, 
                    this.transform.position.y - this.transform.position.y, 
                    this.transform.position.z - _posForFlick.z ).magnitude;
                mfTimeForPos -= Time.deltaTime;
                // After one second the ball snaps to the flick position even if it is not yet
                // close.
                if( mfTimeForPos < 0.0f )
                {
                    this.transform.position = _posForFlick;
                    meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
                }
                if( dist < 0.1f )
                {
                    meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;                    
                }
                break;
            case eFLICK_ITEM_STATE.readyForFlick:
                break;
            case eFLICK_ITEM_STATE.flicked:
                break;
        }
	}
}
