/*
 * Slides its object between StartPosition and the position it held in the scene. Start records the
 * scene position as finalPosition, jumps to StartPosition and sets incoming. Update then moves it
 * at most speedofAnimation units per frame until it arrives; setting outgoing moves it back to
 * StartPosition the same way.
 */
using UnityEngine;

public class PageAnimation : MonoBehaviour {

	public Vector3 StartPosition;
	public Vector3 finalPosition;
	public float  speedofAnimation;
	public bool incoming;
	public bool outgoing;



	/// <summary>
	/// Holds whichever PageAnimation ran Start last.
	/// </summary>
	public static PageAnimation instance;


	public bool isStats;

	//****************************
	// Use this for initialization
	//****************************

	void Start () 
	{
		instance=this;
		finalPosition=transform.position;

		transform.position=StartPosition;

		incoming=true;

	}

	//****************************
	// Update is called once per frame
	//****************************

	void Update () 
	{
		if (incoming) 
		{
			// The step is per frame and not scaled by deltaTime, so the slide's duration depends
			// on frame rate.
			transform.position = Vector3.MoveTowards (transform.position, finalPosition, speedofAnimation);

			// MoveTowards returns the target itself once it is within one step, so exact equality
			// ends the slide.
			if(transform.position.Equals(finalPosition))
			{
				incoming=false;
			}

		}

		if (outgoing) 
		{
			transform.position = Vector3.MoveTowards (transform.position, StartPosition, speedofAnimation);

			if(transform.position.Equals(StartPosition))
			{
				outgoing=false;
			}

		}
	
	}
}
