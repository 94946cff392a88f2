using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
	[Fact]
	public void PenaltyRoundPaysTheOpponentAndPlacesTheBallOnTheSpot()
	{
		Tap("CollectButton", "Penalty", "Play");
		Assert.Equal(225, Game.TotalGameCoin);
		Assert.True(Shown("PenaltyScreen"));
		for (int i = 0; i < 5; i++)
			Assert.NotNull(GameObject.Find("Ball" + i));
		Vector3 spot = Game.penaltyposition.transform.position;
		Assert.Equal(spot, GameObject.Find("Football").transform.position);
		Vector3 camera = Camera.main.transform.position;
		Vector3 keeper = NewGoalkeeper.instance.transform.position;
		Assert.True(camera.y > 1f);
		Do("wait 3");
		Assert.False(Camera.main.GetComponent<PenaltyCamera>().enabled);
		Assert.Equal(-20f, Camera.main.transform.position.z, 0);
		Assert.NotEqual(keeper, NewGoalkeeper.instance.transform.position);
	}

	[Fact]
	public void PlayWithTooFewCoinsOpensTheShopInstead()
	{
		Tap("CollectButton", "Penalty");
		Game.TotalGameCoin = 20;
		Tap("Play");
		Assert.True(Shown("BuyPageScreen"));
		Assert.False(Shown("PenaltyScreen"));
		Assert.Equal(20, Game.TotalGameCoin);
	}

	[Fact]
	public void FreekickRoundPutsTheBallInFrontOfACameraThatFacesTheGoal()
	{
		StartRound("Freekick");
		Assert.True(Shown("FreekickScreen"));
		Transform camera = Camera.main.transform;
		Assert.InRange(camera.position.x, -20f, 20f);
		Assert.InRange(camera.position.z, -30f, -20f);
		Vector3 toGoal = (Game.goalPostMidPoint.transform.position - camera.position).normalized;
		Assert.True(Vector3.Dot(camera.forward, toGoal) > 0.95f);
		Vector3 ball = GameObject.Find("Football").transform.position;
		Assert.True(Vector3.Dot(ball - camera.position, toGoal) > 5f);
	}

	[Fact]
	public void FlickKicksTheBallCountsTheAttemptFollowsItAndBringsTheNextBall()
	{
		StartRound("Penalty");
		GameObject ball = GameObject.Find("Football");
		Vector3 cameraStart = Camera.main.transform.position;
		Kick(0);
		Assert.Equal(1, Game.penaltyAttempts);
		Assert.True(ball.rigidbody.velocity.z > 15f);
		Assert.True(CameraScript.instance.startflag);
		Do("wait 0.3");
		Assert.True(Camera.main.transform.position.z > cameraStart.z);
		Do("wait 8");
		Assert.True(ball == null);
		GameObject next = GameObject.Find("Football");
		Assert.Equal(Game.penaltyposition.transform.position, next.transform.position);
		Assert.Equal(Camera.main.GetComponent<camera>().cameraInitialPosition, Camera.main.transform.position);
	}

	[Fact]
	public void ALongerSwipeLiftsTheBallHigherAndASidewaysDragCurlsIt()
	{
		StartRound("Penalty");
		GameObject ball = GameObject.Find("Football");
		Kick(0, 340);
		float lift = ball.rigidbody.velocity.y;
		Do("wait 8");
		ball = GameObject.Find("Football");
		Do("press 480 281");
		Do("move 480 460");
		Do("wait 0.25");
		Assert.True(ball.rigidbody.velocity.y < lift);
		Assert.Equal(0f, ball.rigidbody.velocity.x, 2);
		Do("move 800 460");
		Do("wait 0.2");
		Assert.True(ball.rigidbody.velocity.x > 0.5f);
	}
}

public class ScoringTests : GameTest
{
	/// <summary>Kicks wide of the right post, so that the ball reaches the missed plane.</summary>
	static void Miss()
	{
		Kick(300);
		Do("wait 6");
	}

	[Fact]
	public void AGoalScoresWithNetAndPopupAndAMissLosesABall()
	{
		StartRound("Penalty");
		Kick(0, 340);
		Assert.True(WaitFor(() => Shown("GoalPopUp"), 1));
		Assert.Equal(1, Game.PenaltyGoalScore);
		Assert.Equal(1, Game.penaltyCombo);
		Assert.Equal("1", Text("Score"));
		Assert.True(WaitFor(() => GameObject.FindGameObjectWithTag("footballNet").animation.IsPlaying("Centre bottom"), 2));
		Do("wait 8");
		Assert.Equal(5, Game.BallCount);
		Miss();
		Assert.Equal(4, Game.BallCount);
		Assert.Equal(0, Game.penaltyCombo);
		Assert.True(GameObject.Find("Ball0").transform.localScale.x < 1f);
	}

	[Fact]
	public void APostHitThrowsDustAndTheMissedPopup()
	{
		StartRound("Penalty");
		Kick(220);
		Do("wait 0.5");
		Assert.NotNull(GameObject.Find("Dust(Clone)"));
		Assert.True(Shown("MissedPopUp"));
		Do("wait 6");
		Assert.Equal(4, Game.BallCount);
	}

	[Fact]
	public void NoBallsLeftEndsTheRoundWithItsResultsAndCoins()
	{
		StartRound("Penalty");
		Kick(0, 340);
		Do("wait 8");
		for (int i = 0; i < 3; i++)
			Miss();
		Kick(300);
		Assert.True(WaitFor(() => Shown("LastBallPopUP"), 8));
		Do("wait 3");
		Miss();
		Assert.True(Shown("GameOverScreen"));
		Assert.Equal("1", Text("GameOver Score"));
		Assert.Equal("6", Text("GameOver Attempt"));
		Assert.Equal("10", Text("GameOver Coins"));
		Assert.Equal(235, Game.TotalGameCoin);
		Assert.Equal(235, PlayerPrefs.GetInt("TotalGameCoin"));
		Assert.Contains("[platform] Send_Score 1_1", Output.ToString());
		Tap("Share");
		Assert.Contains("[platform] ShareScore 1", Output.ToString());
		Tap("Back");
		Assert.True(Shown("PenaltySelection"));
	}
}
