/*
 * Drives the menus by tapping named buttons, then checks coins, saved PlayerPrefs keys, which
 * screens are shown, their screen managers, mute flags and the platform requests printed to
 * Output. Every test starts on the daily bonus screen. Most tests first tap CollectButton, which
 * pays 250 coins and opens the main menu. Tests that write PlayerPrefs call Start afterwards, so
 * the next run reads those saved coins, unlocks or mute settings.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartUpShowsTheDailyBonusOnAFirstRunThenMainMenuWithSavedState()
	{
		Assert.True(Shown("DailyBonousScreen"));
		Tap("CollectButton", "MusicOff");
		// Collecting day one leaves 250 coins; later coin checks in this file build on that
		// figure.
		Assert.Equal(250, Game.TotalGameCoin);
		Start();
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("DailyBonousScreen"));
		Assert.Equal(250, Game.TotalGameCoin);
		// Music was muted before the restart, so the mute setting has to survive Start.
		Assert.True(SoundManager.Instance.mBGMusicPlayer.mSource.mute);
	}

	[Fact]
	public void DailyBonusShowsDayOnePaysItAndRecordsTheDay()
	{
		Assert.NotNull(GameObject.Find("Day1"));
		// On a first run only day one's panel exists. Lock0 is absent and Lock1 present, so only
		// the first slot is open.
		Assert.Null(GameObject.Find("Day2"));
		Assert.Null(GameObject.Find("Lock0"));
		Assert.NotNull(GameObject.Find("Lock1"));
		Tap("CollectButton");
		Assert.Equal(250, Game.TotalGameCoin);
		Assert.Equal(250, PlayerPrefs.GetInt("TotalGameCoin"));
		// One collection should leave BounsSequence1 at 1 and BounsSequence at 2.
		Assert.Equal(1, PlayerPrefs.GetInt("BounsSequence1"));
		Assert.Equal(2, PlayerPrefs.GetInt("BounsSequence"));
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void SelectionShowsFlagsAndTabsAndALockedCountryBlocksPlay()
	{
		Tap("CollectButton", "Freekick");
		Assert.Equal("SubScreenManager(Clone)", Screen("ScrollingScreen")._screenManager.name);
		Assert.Equal("FlagSubScreenManager(Clone)", Screen("USAflagScreen")._screenManager.name);
		Assert.True(Shown("FreekickSelection"));
		Tap("SellectionBack", "Penalty", "UK");
		Assert.True(Shown("PenaltySelection") && Shown("UKflagScreen") && Shown("LockScreen"));
		// Locked UK shows 5 in UnlockText and disables Play, so tapping Play stays on the
		// selection screen and charges nothing.
		Assert.Equal("5", Text("UnlockText"));
		Assert.False(GameObject.Find("Play").GetComponent<GUIItemButton>().enabled);
		Tap("Play");
		Assert.True(Shown("PenaltySelection"));
		Assert.Equal(250, Game.TotalGameCoin);
		Tap("USA");
		Assert.False(Shown("LockScreen"));
		Assert.True(GameObject.Find("Play").GetComponent<GUIItemButton>().enabled);
		// USA uses the first gloves texture; the next test shows UK uses the second.
		Assert.Same(Game.glovestexture[0], GameObject.Find("right gloves").renderer.material.mainTexture);
		Tap("SellectionBack");
		Assert.True(Shown("MainMenu"));
	}

	[Fact]
	public void AnUnlockedCountrySetsTheKeeperAndGloves()
	{
		Tap("CollectButton");
		PlayerPrefs.SetString("penaltyUkUnlock", "false"); // as Achievements saves it once UK is earned
		// Restart so the UK unlock written above is read.
		Start();
		Tap("Penalty", "UK");
		Assert.False(Shown("LockScreen"));
		Assert.Equal(AIasCountry.England, NewGoalkeeper.instance.aiAsCountry);
		Assert.Same(Game.glovestexture[1], GameObject.Find("left gloves").renderer.material.mainTexture);
		Tap("USA");
		Assert.Equal(AIasCountry.USA, NewGoalkeeper.instance.aiAsCountry);
		Assert.Same(Game.glovestexture[0], GameObject.Find("left gloves").renderer.material.mainTexture);
	}

	[Fact]
	public void PowerUpsCostFiftyRefundOnASecondTapAndOpenTheShopWhenShort()
	{
		Tap("CollectButton", "TimePowerButton");
		// The power-up costs 50, taking 250 to 200; a second tap refunds it to 250 and clears the
		// choice.
		Assert.Equal(200, Game.TotalGameCoin);
		Assert.Equal(TimePUP.TimePowerUP, Game.timepUp);
		Tap("TimePowerButton");
		Assert.Equal(250, Game.TotalGameCoin);
		Assert.Equal(TimePUP.none, Game.timepUp);
		PlayerPrefs.SetInt("TotalGameCoin", 40); // a player with 40 coins left
		Start();
		// With 40 coins, below the 50 cost, the tap charges nothing and opens the shop, blocking
		// main menu input.
		Tap("TimePowerButton");
		Assert.Equal(40, Game.TotalGameCoin);
		Assert.Equal("BuySubScreenmanager(Clone)", Screen("BuyPageScreen")._screenManager.name);
		Assert.True(Screen("MainMenu").itemManagerInteractionDisabled);
	}

	[Fact]
	public void CoinShopPaysOnlyWhenTheStorePaysAndGivesInputBack()
	{
		Tap("CollectButton", "AddCoins", "BuyCoins2$");
		// The first tap ran while PhonePlatform.StorePaid was unset, so no coins were added.
		Assert.Equal(250, Game.TotalGameCoin);
		PhonePlatform.StorePaid = true;
		Tap("BuyCoins2$");
		Assert.Equal(250 + Game.inAppValue[1], Game.TotalGameCoin);
		Assert.Equal(250 + Game.inAppValue[1], PlayerPrefs.GetInt("TotalGameCoin"));
		Assert.Null(GameObject.Find("RemoveAdsText"));
		Tap("BuyPageBack");
		Assert.False(Shown("BuyPageScreen"));
		Assert.False(Screen("MainMenu").itemManagerInteractionDisabled);
	}

	[Fact]
	public void SettingsMuteAndUnmuteAndAreKept()
	{
		Tap("CollectButton", "MusicOff", "SFXOFF");
		Assert.True(Muted(true) && Muted(false));
		Start();
		Assert.True(Muted(true) && Muted(false));
		Tap("MusicOn", "SFXON");
		Assert.False(Muted(true) || Muted(false));
	}

	[Fact]
	public void PlatformRequestsFollowTheScreensAndButtons()
	{
		// The top banner request appears before any command runs.
		Assert.Contains("[platform] Show_Banner_Top_Ads", Output.ToString());
		Assert.Contains("[platform] Show_Banner_Bottom_Ads", Requests("tap CollectButton"));
		Assert.Contains("[platform] Show_Banner_Top_Ads", Requests("tap Penalty"));
		Assert.Contains("[platform] Show_Banner_Bottom_Ads", Requests("tap SellectionBack"));
		Assert.Contains("[platform] Hide_Banner_Ads", Requests("tap AddCoins"));
		Assert.Contains("[platform] Show_Banner_Bottom_Ads", Requests("tap BuyPageBack"));
		Assert.Contains("[platform] Show_Score", Requests("tap HighScore"));
		Assert.Contains("[platform] Show_Achievement", Requests("tap Achievement"));
		Do("background");
		// Coming back from background requests a full screen ad in the menus.
		Assert.Contains("[platform] Show_FullScreen_Ads", Requests("foreground"));
		Assert.Contains("[platform] ApplicationQuit", Requests("key Escape"));
		Tap("Challenges");
		// Plays a challenge until the game over screen, waiting at most 70.
		Assert.True(WaitFor(() => Shown("GameOverScreen"), 70));
		Do("wait 1");
		Tap("Play");
		// After Play from game over, a background and foreground round trip asks for no full
		// screen ad.
		Assert.DoesNotContain("Show_FullScreen_Ads", Requests("background") + Requests("foreground"));
	}

	[Fact]
	public void CoinsShownFollowTheCoins()
	{
		Tap("CollectButton");
		Assert.Equal("250", Text("Coins"));
		Tap("TimePowerButton", "Penalty");
		// The coin label drops with the power-up cost and still shows it on the penalty screen.
		Assert.Equal("200", Text("Coins"));
	}

	static bool Muted(bool music)
	{
		return (music ? SoundManager.Instance.mBGMusicPlayer : SoundManager.Instance.mSoundFXPlayer).mSource.mute;
	}

	/// <summary>What the game prints while the command runs.</summary>
	string Requests(string command)
	{
		string before = Output.ToString();
		Do(command);
		// The text past the earlier length is what the command added.
		return Output.ToString().Substring(before.Length);
	}
}
