/*
 * Declares shared enums for action state, easing, AI countries, achievements and game modes;
 * GameMode selects the placement in LevelManager.Position.
 */
using UnityEngine;

public enum ActionState
{
ActionNotRunning = 0,
ActionRun,
ActionPause,
ActionComplete

}

public enum EaseType

{
	EaseIn = 0,
	EaseOut,
	EaseInOut
}

public enum EaseActionType 
{
	EaseNone = 0, 
	EaseNormal,  
	EaseCubic,   
	EaseExponential, 
	EaseElastic,
	
};

public enum AIasCountry
{
USA = 0,
England,
Colombia,
Argentina,
France,
Germany,
Spain
}

public enum Achievement
{
none = 0,
FirstWin,
fiveinRow,
UnlockHero,
SuperPowerUps,
GameOver,
GoalSpree,
ontheline,
HighScorer,
ExactFigure,
BrazilUnlock,
ArgentinaUnlock,
FranceUnlock,
GermanyUnlock
}

public enum GameMode
{
/// <summary>
/// none is the zero value, so an unset GameMode matches no case in LevelManager.Position's switch.
/// </summary>
none=0,
Practice,
Penalty,
Freekick,
Challenges
}
