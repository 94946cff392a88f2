/*
 * Hides the ball icons at scene start to match GameManager.instance.BallCount, using names Ball0
 * to Ball4. A count of N hides Ball0 through Ball(4−N): for example, 4 hides only Ball0 and 0
 * hides all five. GameObject.Find returns only active objects, and each name that is not found is
 * skipped by its null check. A count of 5 or more hides nothing.
 */
using UnityEngine;

public class BallManagement : MonoBehaviour {

	//Balls
	public GameObject _goBall0;
	#region private members
	bool isInactive=true;
	#endregion
	
	// Use this for initialization
	void Start () {
		if (GameManager.instance.BallCount==4)
		{
			if (GameObject.Find("Ball0")!=null)
			{
		        GameObject.Find("Ball0").SetActive(false);
			}	
		}
		if (GameManager.instance.BallCount==3)
		{
			if (GameObject.Find("Ball0")!=null)
			{
		        GameObject.Find("Ball0").SetActive(false);
			}
			if (GameObject.Find("Ball1")!=null)
			{
		        GameObject.Find("Ball1").SetActive(false);
			}
		}
		if (GameManager.instance.BallCount==2)
		{
			if (GameObject.Find("Ball0")!=null)
			{
		        GameObject.Find("Ball0").SetActive(false);
			}
			if (GameObject.Find("Ball1")!=null)
			{
		        GameObject.Find("Ball1").SetActive(false);
			}
			if (GameObject.Find("Ball2")!=null)
			{
		        GameObject.Find("Ball2").SetActive(false);
			}
		}
		if (GameManager.instance.BallCount==1)
		{
			if (GameObject.Find("Ball0")!=null)
			{
		        GameObject.Find("Ball0").SetActive(false);
			}
			if (GameObject.Find("Ball1")!=null)
			{
		        GameObject.Find("Ball1").SetActive(false);
			}
			if (GameObject.Find("Ball2")!=null)
			{
		        GameObject.Find("Ball2").SetActive(false);
			}
			if (GameObject.Find("Ball3")!=null)
			{
		        GameObject.Find("Ball3").SetActive(false);
			}
		}

		// With no balls left, all five icons are hidden.
		if (GameManager.instance.BallCount==0)
		{
			if (GameObject.Find("Ball0")!=null)
			{
		        GameObject.Find("Ball0").SetActive(false);
			}
			if (GameObject.Find("Ball1")!=null)
			{
		        GameObject.Find("Ball1").SetActive(false);
			}
			if (GameObject.Find("Ball2")!=null)
			{
		        GameObject.Find("Ball2").SetActive(false);
			}
			if (GameObject.Find("Ball3")!=null)
			{
		        GameObject.Find("Ball3").SetActive(false);
			}
			if (GameObject.Find("Ball4")!=null)
			{
		        GameObject.Find("Ball4").SetActive(false);
			}
		}

	}
}
