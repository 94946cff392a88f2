/*
 * Names three flick styles, Loop, ShootInADirection and Throw, in an enum marked serializable.
 */
using UnityEngine;

[System.Serializable]
public enum eFLICK_TYPE { Loop, ShootInADirection, Throw }
