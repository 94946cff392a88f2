/*
 * Lists the flick status values: Ildle, capturing input, capturing swing, flicked, and waiting for
 * a flick item.
 */
using UnityEngine;

public enum eFLICK_STATUS{ Ildle, CapturingInput, CapturingSwing, Flicked, WaitingForFlickItem }
