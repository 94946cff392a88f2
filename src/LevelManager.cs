/*
 * Places the main camera or a challenge spawn point according to the game mode. It then turns two
 * objects about world up by the angle between world forward and the direction to the goal
 * midpoint: the goalkeeper and the spawn point in Challenges, otherwise the camera and the
 * goalkeeper. Start must run before Position, because it finds the camera script by tag and the
 * goalkeeper by name. The turning branch follows GameManager.instance.currentGameMode, not the
 * gameMode argument.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	//*********************************

	public camera cameraScript;

	public Vector3 cameraPos;

	public GameObject goalPostMidPoint;

	public int Area;
	public float Distance;

	GameObject goalKeeperAI;

	public GameObject challegGenPoint;
	Vector3 genPoint;
	int currentDistance;

	//**********************************

	// Use this for initialization
	void Start () 
	{
		// Looks the component up by its type name and casts it with as, so a missing component
		// leaves cameraScript null.
		cameraScript      = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent("camera") as camera;
		goalKeeperAI      = GameObject.Find ("GoalkeeperAi");
	}

	public void Position(GameMode gameMode)
	{
		switch (gameMode) 
		{
		case GameMode.Practice:
			cameraPos = cameraScript.transform.position;
			// Integer Random.Range excludes its maximum, so x lands on a whole number from -25 to
			// 24.
			cameraPos.x = Random.Range (-25, 25);
			cameraPos.z = -23;
			cameraScript.transform.position = cameraPos;
			break;
		case GameMode.Penalty:
			cameraPos = cameraScript.transform.position;    
			cameraPos.x = 0;
			cameraPos.z = -20;
			cameraScript.transform.position = cameraPos;
			break;
		case GameMode.Freekick:
			cameraPos = cameraScript.transform.position;    
			// x lands on a whole number from -20 to 19.
			cameraPos.x = Random.Range (-20, 20);
			cameraPos.z = Random.Range (-20, -30);
			cameraScript.transform.position = cameraPos;
			break;
		case GameMode.Challenges:
			// Challenges moves only the spawn point, so cameraPos keeps its earlier value.
			genPoint = challegGenPoint.transform.position;    
			genPoint.x = Random.Range (-15, 15);
			genPoint.z = -22;
			challegGenPoint.transform.position = genPoint;
			break;
		}
	
		if (!cameraScript)
			return;

		if (GameManager.instance.currentGameMode == GameMode.Challenges) {
			// Vector3.Angle is unsigned (0 to 180 degrees), so the cross product below picks the
			// turning direction.
			float ang = Vector3.Angle (Vector3.forward, 
		               (goalPostMidPoint.transform.position - genPoint));
			// For d = goal minus point, Cross(d, forward).y equals -d.x: with genPoint.x = 10 and
			// the goal at x = 0, temp.y = 10, so the turn is by -ang; a goal straight ahead gives
			// 0 and no turn.
			Vector3 temp = Vector3.Cross (goalPostMidPoint.transform.position - genPoint, Vector3.forward);
			if (temp.y > 0) {
				if (cameraScript != null) {
					goalKeeperAI.transform.Rotate (-Vector3.up * ang, Space.World);
					challegGenPoint.transform.Rotate (-Vector3.up * ang, Space.World);
				}
			} else if (temp.y < 0) {
				if (cameraScript != null) {
					goalKeeperAI.transform.Rotate (Vector3.up * ang, Space.World);
					challegGenPoint.transform.Rotate (Vector3.up * ang, Space.World);
				}
			}
		} else {
		
				Debug.Log("general");
			// Same angle and side test as above, measured from the camera position.
			float ang = Vector3.Angle (Vector3.forward, 
		               (goalPostMidPoint.transform.position - cameraPos));
			Vector3 temp = Vector3.Cross (goalPostMidPoint.transform.position - cameraPos, Vector3.forward);
			if (temp.y > 0) {
				if (cameraScript != null) {
					cameraScript.transform.Rotate (-Vector3.up * ang, Space.World);
					goalKeeperAI.transform.Rotate (-Vector3.up * ang, Space.World);
				}
			} else if (temp.y < 0) {
				if (cameraScript != null) {
					cameraScript.transform.Rotate (Vector3.up * ang, Space.World);
					goalKeeperAI.transform.Rotate (Vector3.up * ang, Space.World);
				}
			}
		}
	}
}
