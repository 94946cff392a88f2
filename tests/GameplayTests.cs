/*
 * Plays the football game through the GameTest helpers and checks what it shows and stores. Each
 * test taps screens by name, swipes over the ball with Kick and lets simulated time pass with
 * "wait" or WaitFor, then reads game objects, GameManager fields, PlayerPrefs, the drawn text in
 * Host.Drawn and the platform lines printed to Output. The classes are grouped by area: kicking,
 * scoring and rounds, the keeper, pausing, the time-attack challenge, achievements, and the HUD
 * with its effects. Each test builds on the fresh install that GameTest's constructor makes, and
 * Start() restarts the game mid-test with the same prefs file.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest
{
	[Fact]
	public void PenaltyRoundPaysTheOpponentAndPlacesTheBallOnTheSpot()
	{
		// Unlike StartRound, this checks the state right after Play with no wait. A Penalty round
		// is expected to cost 25 coins, so the day's bonus leaves 250 and the round leaves 225.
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
		// The three seconds let the intro camera finish, so PenaltyCamera is expected to be off
		// and the camera to sit at z = -20, compared to zero decimal places.
		Do("wait 3");
		Assert.False(Camera.main.GetComponent<PenaltyCamera>().enabled);
		Assert.Equal(-20f, Camera.main.transform.position.z, 0);
		Assert.NotEqual(keeper, NewGoalkeeper.instance.transform.position);
	}

	[Fact]
	public void PlayWithTooFewCoinsOpensTheShopInstead()
	{
		Tap("CollectButton", "Penalty");
		// The coins are set below one round's price after the mode is picked, so Play must open
		// the shop, and the total must stay at 20 because nothing is charged.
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
		// A dot product above 0.95 between the camera's forward and the unit vector to the goal
		// means they differ by less than about 18 degrees.
		Assert.True(Vector3.Dot(camera.forward, toGoal) > 0.95f);
		Vector3 ball = GameObject.Find("Football").transform.position;
		// The ball must lie more than 5 units along the line to the goal, so it is in front of the
		// camera and not behind it.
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
		// The kick is a straight swipe of 180 pixels, the Kick default.
		Assert.True(ball.rigidbody.velocity.z > 15f);
		Assert.True(CameraScript.instance.startflag);
		Do("wait 0.3");
		Assert.True(Camera.main.transform.position.z > cameraStart.z);
		Do("wait 8");
		// The old ball is expected to compare equal to null once it has been destroyed. The next
		// one must sit on the penalty spot with the camera back at its start.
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
		// The first kick uses a 340-pixel swipe and records its upward speed. The second holds a
		// 180-pixel drag for a quarter second, so its lift must be lower and it must have no
		// sideways speed (two decimal places).
		Kick(0, 340);
		float lift = ball.rigidbody.velocity.y;
		Do("wait 8");
		ball = GameObject.Find("Football");
		Vector3 at = Camera.main.WorldToScreenPoint(ball.transform.position);
		Do("press " + (int)at.x + " " + (int)at.y);
		Do("move " + (int)at.x + " " + (int)(at.y + 180));
		Do("wait 0.25");
		Assert.True(ball.rigidbody.velocity.y < lift);
		Assert.Equal(0f, ball.rigidbody.velocity.x, 2);
		// The same press then drags 320 pixels to the right, which must give the ball a sideways
		// speed above 0.5.
		Do("move " + (int)(at.x + 320) + " " + (int)(at.y + 180));
		Do("wait 0.2");
		Assert.True(ball.rigidbody.velocity.x > 0.5f);
	}

	[Fact]
	public void AShortDragStartsNoKickAndAFlickOnAFrameWithoutAPhysicsStepKicks()
	{
		StartRound("Penalty");
		Vector3 ball = Camera.main.WorldToScreenPoint(GameObject.Find("Football").transform.position);
		// A 10-pixel swipe is too short to kick. The press 300 pixels left of the ball misses it,
		// so neither gesture may count as an attempt.
		Kick(0, 10);
		Do("press " + (int)(ball.x - 300) + " " + (int)ball.y);
		Do("move " + (int)(ball.x - 300) + " " + (int)(ball.y + 180));
		Do("release");
		Assert.Equal(0, Game.penaltyAttempts);
		// Physics at Unity's default 50 steps a second: the press lands on a frame with no step.
		Time.fixedDeltaTime = 0.02f;
		Kick(0);
		Assert.Equal(1, Game.penaltyAttempts);
	}
}

public class ScoringTests : GameTest
{
	/// <summary>Kicks wide of the right post, so that the ball reaches the missed plane, and waits
	/// for the next ball or the end of the round.</summary>
	static void Miss()
	{
		GameObject ball = GameObject.Find("Football");
		Kick(300);
		// The WaitFor result is ignored, so Miss never fails by itself. A stalled round shows up
		// in the caller's later assertions instead.
		WaitFor(() => ball == null && (GameObject.Find("Football") != null || Shown("GameOverScreen")), 10);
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
		// A goal costs no ball, so five remain. The miss that follows takes one, resets the combo
		// and shrinks the first ball icon.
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
		// A 220-pixel sideways swipe is expected to strike a post: dust appears within half a
		// second, the missed popup shows, and the ball is lost.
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
		// After one goal and three misses two balls are left, so this wide kick leaves the last
		// one and brings up its popup. Miss then takes it and ends the round.
		Kick(300);
		Assert.True(WaitFor(() => Shown("LastBallPopUP"), 8));
		Do("wait 3");
		Miss();
		Assert.True(Shown("GameOverScreen"));
		Do("wait 1");
		Assert.Equal("1", Text("GameOver Score"));
		// There are six kicks in all (one goal, three misses, this kick and the last miss) with a
		// score of 1. The round pays 10 coins, so 225 + 10 = 235, and PlayerPrefs must hold the
		// same total.
		Assert.Equal("6", Text("GameOver Attempt"));
		Assert.Equal("10", Text("GameOver Coins"));
		Assert.Equal(235, Game.TotalGameCoin);
		Assert.Equal(235, PlayerPrefs.GetInt("TotalGameCoin"));
		Assert.Contains("[platform] Send_Score 1_1", Output.ToString());
		Assert.Equal(GameObject.Find("Stats").GetComponent<PageAnimation>().finalPosition, GameObject.Find("Stats").transform.position);
		Tap("Share");
		Assert.Contains("[platform] ShareScore 1", Output.ToString());
		Tap("Back");
		Assert.True(Shown("PenaltySelection"));
	}

	[Fact]
	public void PlayOnTheGameOverScreenStartsAgainAndTheRatePromptComesAfterThirteenRounds()
	{
		Tap("CollectButton");
		// The coins are written to PlayerPrefs and the game restarts on the same prefs file, so
		// the new run loads 1000 coins.
		PlayerPrefs.SetInt("TotalGameCoin", 1000);
		Start();
		Tap("Penalty", "Play");
		for (int round = 1; round <= 13; round++)
		{
			// Each round costs 25, so round 1 starts at 975 and round 13 at 675.
			Assert.Equal(1000 - 25 * round, Game.TotalGameCoin);
			Do("wait 3");
			for (int i = 0; i < 5; i++)
				Miss();
			Assert.True(WaitFor(() => Shown("GameOverScreen"), 3));
			Do("wait 2");
			// Output keeps everything printed, so once the rate prompt has been printed it stays.
			// Comparing with round == 13 therefore also proves that rounds 1 to 12 never printed
			// it.
			Assert.Equal(round == 13, Output.ToString().Contains("[platform] RateApplication"));
			Tap("Play");
			Assert.True(Shown("PenaltyScreen"));
		}
	}
}

public class KeeperTests : GameTest
{
	[Fact]
	public void TheKeeperDivesWithASensitivityFromItsCountrysTableAndTheGoalsSoFar()
	{
		StartRound("Penalty");
		NewGoalkeeper keeper = NewGoalkeeper.instance;
		for (int i = 0; i < 4; i++)
		{
			Kick(0, 340);
			Do("wait 0.3");
			Assert.True(keeper.IsGoalKeeperMove);
			// The sensitivity must come from the USA keeper's easy table before any goal, from the
			// medium table after one or two goals, and from the hard table after more.
			float[] table = keeper.goalhappening == 0 ? keeper.usaGoalkeeper.easy
				: keeper.goalhappening <= 2 ? keeper.usaGoalkeeper.medium : keeper.usaGoalkeeper.hard;
			Assert.Contains(keeper.GoalkperSenstivity, table);
			Do("wait 8");
		}
		Assert.Contains(keeper.GoalkperSenstivity, keeper.usaGoalkeeper.medium);
	}

	[Fact]
	public void InAFreeKickTheKeeperMayHoldTheBall()
	{
		StartRound("Freekick");
		GameObject ball = null;
		for (int i = 0; i < 5; i++)
		{
			ball = GameObject.Find("Football");
			Vector3 keeper = Camera.main.WorldToScreenPoint(NewGoalkeeper.instance.transform.position);
			// The swipe ends at the keeper's screen x, and each try gets two seconds to see the
			// ball turn kinematic, which means it is held. Otherwise the test waits for the next
			// ball and tries again, up to five kicks.
			Kick(keeper.x - Camera.main.WorldToScreenPoint(ball.transform.position).x, 340);
			if (WaitFor(() => ball.rigidbody.isKinematic, 2))
				break;
			WaitFor(() => ball == null && GameObject.Find("Football") != null, 8);
		}
		Assert.True(ball.rigidbody.isKinematic);
		Assert.Equal(NewGoalkeeper.instance.transform.position, ball.transform.position);
		Assert.Contains(NewGoalkeeper.instance.catchValue, new[] { 2, 4, 6 });
		Assert.True(NewGoalkeeper.instance.animation.IsPlaying("holding"));
	}
}

public class PauseTests : GameTest
{
	[Fact]
	public void PauseFreezesTheBallAndKeeperAndResumePlaysOn()
	{
		StartRound("Penalty");
		Kick(0, 340);
		Tap("Pause");
		Assert.True(Shown("PauseScreen"));
		Vector3 ball = GameObject.Find("Football").transform.position;
		Vector3 keeper = NewGoalkeeper.instance.transform.position;
		// Two paused seconds must leave the ball and the keeper exactly where they were. After
		// Resume, the earlier kick must still score within three seconds.
		Do("wait 2");
		Assert.Equal(ball, GameObject.Find("Football").transform.position);
		Assert.Equal(keeper, NewGoalkeeper.instance.transform.position);
		Tap("Resume");
		Assert.True(Shown("PenaltyScreen"));
		Assert.True(WaitFor(() => Game.PenaltyGoalScore == 1, 3));
	}

	[Theory]
	[InlineData("tap Pause", "tap Resume")]
	[InlineData("key Escape", "key Escape")]
	public void PauseAndResumeWorkOnceTheLastBallIsGone(string pause, string resume)
	{
		StartRound("Penalty");
		// All five balls are kicked wide before pausing, so pausing and resuming must still work
		// once no ball is left, and the game over must follow within two seconds.
		for (int i = 0; i < 5; i++)
		{
			GameObject ball = GameObject.Find("Football");
			Kick(300);
			WaitFor(() => ball == null, 10);
		}
		Do(pause);
		Assert.True(Shown("PauseScreen"));
		Do(resume);
		Assert.True(Shown("PenaltyScreen"));
		Assert.True(WaitFor(() => Shown("GameOverScreen"), 2));
	}

	[Fact]
	public void EscapePausesAndResumesATimeAttackWithItsTimer()
	{
		Tap("CollectButton", "Challenges");
		Do("wait 3");
		Do("key Escape");
		Assert.True(Shown("PauseScreen"));
		// The countdown value must not change over three paused seconds, and it must drop by more
		// than 2 within three seconds of resuming.
		float left = CountDown.instance.CountDownNumberSET;
		Do("wait 3");
		Assert.Equal(left, CountDown.instance.CountDownNumberSET);
		Do("key Escape");
		Assert.True(Shown("ChallengeScreen"));
		Do("wait 3");
		Assert.True(CountDown.instance.CountDownNumberSET < left - 2);
	}
}

public class TimeAttackTests : GameTest
{
	static readonly string[] Targets = { "TimePowerUp(Clone)", "ScorePowerUp(Clone)", "MultiplierPowerUp(Clone)",
		"target board5", "target board10", "target board25" };

	/// <summary>Kicks at the first target still up, power-ups first, and waits for the next ball,
	/// calling watch each tenth of a second.</summary>
	static void KickAtATarget(System.Action watch = null)
	{
		// The targets are tried in the order of Targets, so a power-up still on the field is
		// always chosen before any board.
		GameObject target = null;
		foreach (string name in Targets)
			if (target == null)
				target = GameObject.Find(name);
		GameObject ball = GameObject.Find("Football");
		Kick(Camera.main.WorldToScreenPoint(target.transform.position).x - Camera.main.WorldToScreenPoint(ball.transform.position).x, 300);
		// The watch callback runs on each poll before the ball check, which lets a caller sample
		// the scene every tenth of a second during the kick.
		WaitFor(() => { watch?.Invoke(); return ball == null; }, 8);
	}

	[Fact]
	public void TimeAttackCountsDownTargetsScoreAndAddTimeAndZeroEndsIt()
	{
		Tap("CollectButton", "Challenges");
		foreach (string screen in new[] { "CountDown2", "CountDown1", "CountDownGO", "ChallengeScreen" })
			Assert.True(WaitFor(() => Shown(screen), 1));
		Assert.Equal("60", Text("TimeLeft"));
		Do("wait 2");
		KickAtATarget();
		Assert.True(Game.ChallengeGoalScore >= 5);
		// The timer starts at 60 seconds, and one target hit is expected to make it 62.
		Assert.Equal(62f, CountDown.instance.GameTime);
		Assert.True(WaitFor(() => Shown("Last10Sec"), 60));
		Assert.True(WaitFor(() => Shown("GameOverScreen"), 12));
		Assert.Equal("0", Text("TimeLeft"));
		Do("wait 1");
		Assert.Equal(Game.ChallengeGoalScore.ToString(), Text("GameOver Score"));
		Assert.Null(GameObject.Find("CoinText"));
		// The reward is half the score rounded down, added to the 250 coins left after the bonus.
		// For example, a score of 25 gives 250 + 12 = 262, and this mode charges nothing.
		Assert.Equal(250 + Game.ChallengeGoalScore / 2, Game.TotalGameCoin);
	}

	[Fact]
	public void BoughtPowerUpsAppearAndGiveTimePointsAndTheMultiplier()
	{
		Tap("CollectButton", "TimePowerButton", "ScorePowerButton", "MultiplierPowerButton", "Challenges");
		// The three power-ups together take 150 of the 250 coins.
		Assert.Equal(100, Game.TotalGameCoin);
		Do("wait 3");
		bool time = false, points = false, allTargetsHit = false, turning = false;
		Vector3? turn = null;
		// At most 40 kicks are made, stopping as soon as the multiplier is on. time and points
		// record whether any single kick added at least 15 seconds or at least 100 points.
		for (int i = 0; i < 40 && !Game.isMultiplierActive; i++)
		{
			float gameTime = CountDown.instance.GameTime;
			int score = Game.ChallengeGoalScore;
			KickAtATarget(() =>
			{
				allTargetsHit |= GameObject.Find("MajorParticle(Clone)") != null;
				GameObject power = GameObject.Find("TimePowerUp(Clone)");
				// The first angles seen for the time power-up are kept. Any later different
				// reading shows that it turns.
				if (power != null && turn == null)
					turn = power.transform.eulerAngles;
				turning |= power != null && power.transform.eulerAngles != turn.Value;
			});
			time |= CountDown.instance.GameTime - gameTime >= 15;
			points |= Game.ChallengeGoalScore - score >= 100;
		}
		Assert.True(time && points && Game.isMultiplierActive);
		Assert.True(allTargetsHit && turning);
		Assert.Null(GameObject.Find("MajorParticle(Clone)"));
		Assert.True(Achievements.instance.superPowerupTimeCount > 0);
		bool doubled = false;
		for (int i = 0; i < 5 && !doubled; i++)
			KickAtATarget(() =>
			{
				foreach (TargetPoint point in Object.FindObjectsOfType<TargetPoint>())
					doubled |= Host.Drawn.Contains("+" + point.Point1 * 2);
			});
		Assert.True(doubled);
	}
}

public class AchievementTests : GameTest
{
	static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void FiveGoalsAgainstUsaUnlockEnglandAndShowTheFirstWinOnce()
	{
		StartRound("Penalty");
		bool firstWin = false, inARow = false;
		for (int i = 0; i < 8 && Game.PenaltyGoalScore < 5; i++)
		{
			GameObject ball = GameObject.Find("Football");
			Kick(0, 340);
			// The single & evaluates every operand on each poll, so both popup flags are sampled
			// even while the ball is still in play; && would skip them once an earlier part was
			// false.
			WaitFor(() => (firstWin |= Shown("FirstWinPopUp")) & (inARow |= Shown("INARowPopUp")) & ball == null, 12);
		}
		Assert.Equal(5, Game.PenaltyGoalScore);
		Assert.True(firstWin);
		// The in-a-row popup may appear only if a run of five goals happened.
		Assert.Equal(Game.penaltyhighestCombo >= 5, inARow);
		Assert.False(Achievements.instance.penaltyUkUnlock);
		Assert.Equal("false", PlayerPrefs.GetString("penaltyUkUnlock"));
		Assert.Equal(1, Count(Output.ToString(), "[platform] Send_Achievement 0"));
		// After a restart on the same prefs, the first-win flag must be cleared and its popup must
		// not come back.
		Start();
		Do("wait 1");
		Assert.False(Achievements.instance.firstWin);
		Assert.False(Achievements.instance.penaltyUkUnlock);
		Assert.False(Shown("FirstWinPopUp"));
	}

	[Fact]
	public void ThePowerUpAndCountryAchievementsShowTheirPopups()
	{
		Tap("CollectButton");
		// Setting the counter directly is enough: within one tenth of a second the popup and
		// achievement 6 must appear.
		Achievements.instance.superPowerupTimeCount = 1;
		Do("wait 0.1");
		Assert.True(Shown("SuperpwerPopUp"));
		Assert.Contains("[platform] Send_Achievement 6", Output.ToString());
		NewGoalkeeper.instance.aiAsCountry = AIasCountry.England;
		Game.PenaltyGoalScore = 7;
		Do("wait 0.1");
		Assert.True(Shown("Brazil Unlock"));
		Assert.Equal("false", PlayerPrefs.GetString("penaltyBzlunlock"));
		Assert.Contains("[platform] Send_Achievement 9", Output.ToString());
	}
}

public class HudAndEffectsTests : GameTest
{
	[Fact]
	public void TheHudShowsTheUnlockTargetTheBallIconsAndTheFrameRate()
	{
		Tap("CollectButton");
		PlayerPrefs.SetString("penaltyUkUnlock", "false");
		Start();
		Tap("Penalty", "UK", "Play");
		Do("wait 1");
		Assert.Equal("5", Text("Unlock"));
		Assert.Equal("0", Text("Score"));
		Assert.Equal(1f, GameObject.Find("Ball0").transform.localScale.x);
		Assert.Equal(new[] { "60.00", "60.00" }, Host.Drawn);
	}

	[Fact]
	public void TheEffectsDoTheirWorkWhereTheScenePlacesThem()
	{
		Assert.Equal(Player.Width, GameObject.Find("TapToGo").guiTexture.pixelInset.width);
		Transform stadiumCamera = GameObject.Find("Stadium Camera").transform;
		Vector3 orbit = stadiumCamera.position;
		bool flare = GameObject.Find("Sun").GetComponent<LensFlare>().enabled;
		Tap("CollectButton");
		Assert.Null(GameObject.Find("TapToGo"));
		Assert.Equal(new Color(1f, 0.8f, 0f, 1f), GameObject.Find("Title").guiText.font.material.color);
		Do("wait 1");
		// Within a second the stadium camera must have moved and the sun's lens flare must have
		// switched state.
		Assert.NotEqual(orbit, stadiumCamera.position);
		Assert.NotEqual(flare, GameObject.Find("Sun").GetComponent<LensFlare>().enabled);

		Tap("Challenges");
		Assert.True(WaitFor(() => GameObject.Find("TargetParent(Clone)") != null, 3));
		Transform targets = GameObject.Find("TargetParent(Clone)").transform;
		// The target group starts smaller than full size and must reach at least 1 within three
		// seconds.
		Assert.True(targets.localScale.x < 1f);
		Do("wait 3");
		Assert.True(targets.localScale.x >= 1f);
		GameObject ball = GameObject.Find("Football");
		Kick(0, 300);
		Assert.True(WaitFor(() => GameObject.Find("Explosion(Clone)") != null, 3));
		Assert.NotEqual(Vector3.zero, GameObject.Find("Explosion(Clone)").transform.eulerAngles);
		Do("wait 0.05");
		Assert.Contains("+10", Host.Drawn);
		// Whichever of the three breaking effects was spawned is used.
		GameObject breaking = GameObject.Find("Breaking1(Clone)") ?? GameObject.Find("Breaking0(Clone)") ?? GameObject.Find("Breaking2(Clone)");
		Assert.True(breaking.particleSystem.enableEmission);
		GameObject popup = GameObject.Find("GoalPopUpImage");
		Assert.Contains(popup.guiTexture.texture.name, new[] { "GoalPopUp0", "GoalPopUp1", "GoalPopUp2", "GoalPopUp3" });
		Do("wait 3");
		// Three seconds later the breaking effect and the explosion must both be destroyed.
		Assert.True(breaking == null);
		Assert.Null(GameObject.Find("Explosion(Clone)"));
	}
}
