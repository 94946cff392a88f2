/*
 * Each frame writes the score for the current mode (penalty, free kick or challenges) into this
 * object's GUIText; any other mode leaves the text unchanged.
 */
using UnityEngine;

public class Scoring : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}

	// Update is called once per frame
	void Update () {

        if (GameManager.instance.currentGameMode == GameMode.Penalty)
        {
            gameObject.guiText.text =  GameManager.instance.PenaltyGoalScore.ToString();
        }
        if (GameManager.instance.currentGameMode == GameMode.Freekick)
        {
            gameObject.guiText.text = GameManager.instance.FreekickGoalScore.ToString();
        }

		if (GameManager.instance.currentGameMode == GameMode.Challenges)
		{
			gameObject.guiText.text = GameManager.instance.ChallengeGoalScore.ToString();
		}
	}
}
