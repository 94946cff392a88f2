/*
 * Scales coordinates from a 1024 by 768 reference layout to the current screen by multiplying each
 * axis by the screen-to-reference ratio.
 */
using UnityEngine;

public class ResolutionHelper : MonoBehaviour 
{
public float _refResX = 1024;
public float _refResY = 768;

	// Use this for initialization
	void Start ()
	{
	
	}

 public  float getRelX(float x)
	{
		// Example: x = 512 on a 2048-wide screen gives 512 * 2048 / 1024 = 1024.
		return x * Screen.width/_refResX;
	}
 public float getRelY(float y)
	{
		return y * Screen.height/_refResY;
	}
 public  void getRelVector(ref Vector3 pos)
	{
	}
 public void getRelVector(ref Vector2 pos)
	{
		pos.x *= Screen.width/_refResX;
		pos.y *= Screen.height/_refResY;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
