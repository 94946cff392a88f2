/*
 * Lists the fade choices: no fade, fade in only, fade out only, or both.
 */
using UnityEngine;

public enum eFadeConditions{NoFade, FadeInOnly, FadeOutOnly, FadeInAndOut}
