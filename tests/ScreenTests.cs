using UnityEngine;
using Xunit;

/// <summary>
/// The screen mechanism under the menus: GUIItemButton, GUIItemsManager's states, ScreenManager
/// and the popups, driven by presses and releases at the buttons as a player makes them.
/// </summary>
public class ScreenTests : GameTest
{
	[Fact]
	public void AButtonAnswersOnlyWhenItsScreenIsSettledAndTakesInput()
	{
		Press("CollectButton");
		Do("release");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Enter, Screen("MainMenu").State);
		Press("TimePowerButton");
		Do("release");
		Assert.Equal(250, Game.TotalGameCoin);
		Do("wait 0.3");
		ScreenManager screens = GameObject.Find("ScreenManager").GetComponent<ScreenManager>();
		screens.DisableInput();
		Tap("TimePowerButton");
		Assert.Equal(250, Game.TotalGameCoin);
		screens.EnableInput();
		Tap("TimePowerButton");
		Assert.Equal(200, Game.TotalGameCoin);
	}

	[Fact]
	public void LoadScreenMakesTheNewScreenAtOnceAndDropsTheOldAfterItsExit()
	{
		Tap("CollectButton");
		Press("Penalty");
		Do("release");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Exiting, Screen("MainMenu").State);
		Assert.True(Shown("PenaltySelection"));
		Do("wait 0.3");
		Assert.False(Shown("MainMenu"));
	}

	[Fact]
	public void CloseScreenManagerDestroysItAfterItsScreenExits()
	{
		Tap("CollectButton", "Penalty");
		Press("SellectionBack");
		Do("release");
		Assert.Equal(eGUI_ITEMS_MANAGER_STATE.Exiting, Screen("ScrollingScreen").State);
		Assert.NotNull(GameObject.Find("SubScreenManager(Clone)"));
		Do("wait 0.3");
		Assert.False(Shown("ScrollingScreen") || Shown("USAflagScreen"));
		Assert.Null(GameObject.Find("SubScreenManager(Clone)"));
		Assert.Null(GameObject.Find("FlagSubScreenManager(Clone)"));
	}

	[Fact]
	public void PopupsCloseThemselves()
	{
		GameObject achievement = Popup("FirstWinPopUp");
		Popup("GoalPopUp");
		Do("wait 0.1");
		Assert.True(Shown("FirstWinPopUp") && Shown("GoalPopUp"));
		Do("wait 0.8");
		Assert.False(Shown("FirstWinPopUp"));
		Assert.True(achievement == null);
		Assert.True(Shown("GoalPopUp"));
		Do("wait 1");
		Assert.False(Shown("GoalPopUp"));
	}

	[Fact]
	public void EscapeWithTheShopOpenClosesTheShopAndLeavesTheGameRunning()
	{
		Tap("CollectButton", "AddCoins");
		Do("key Escape");
		Assert.False(Shown("BuyPageScreen"));
		Assert.DoesNotContain("ApplicationQuit", Output.ToString());
	}

	/// <summary>Presses at the middle of that button, as a tap starts, and holds.</summary>
	static void Press(string name)
	{
		Vector3 at = Player.Centre(GameObject.Find(name));
		Do("press " + (int)at.x + " " + (int)at.y);
	}

	/// <summary>Shows a popup as the scripts do: the popup screen manager with that default screen.</summary>
	static GameObject Popup(string name)
	{
		GameObject popup = Object.Instantiate(GameManager.instance._PopUpSubScreenPrefab) as GameObject;
		popup.GetComponent<ScreenManager>().defaultScreen = name;
		return popup;
	}
}
