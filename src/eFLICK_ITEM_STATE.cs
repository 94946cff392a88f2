/*
 * Lists the three flick item states, in order: moving to the flick position, ready for flick, and
 * flicked.
 */
using UnityEngine;

public enum eFLICK_ITEM_STATE { comingToFlickPos, readyForFlick, flicked }
