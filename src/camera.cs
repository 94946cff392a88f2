/*
 * Records the object's starting position and Euler rotation in Awake, which runs before any Start,
 * so later code can read the initial pose.
 */
using UnityEngine;

/// <summary>
/// LevelManager finds this component by the type name camera.
/// </summary>
public class camera : MonoBehaviour {
	public Vector3 cameraInitialPosition;
	public GameObject football;
	public float cameraspeed;
	public float cameraview;
	public Vector3 cameraInitialRotation;
	public float cameraRotation;
	
	//**********************************
	void Awake()
	{
		cameraInitialPosition=transform.position;
		cameraInitialRotation=transform.eulerAngles;
	}

	//**********************************

	// Update is called once per frame
	void Update () {
	
	}
}
