using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartUpShowsTheDailyBonusOnAFirstRunThenMainMenuWithSavedState()
	{
		Assert.True(Shown("DailyBonousScreen"));
		Tap("CollectButton", "MusicOff");
		Assert.Equal(250, Game.TotalGameCoin);
		Start();
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("DailyBonousScreen"));
		Assert.Equal(250, Game.TotalGameCoin);
		Assert.True(SoundManager.Instance.mBGMusicPlayer.mSource.mute);
	}
}
