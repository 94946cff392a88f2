/*
 * Names the two ways to space ad displays: a time delay or a counter.
 */
using UnityEngine;

public enum eADS_DISPLAY_INTERVAL_TYPE { TimeDelay, Counter, };
