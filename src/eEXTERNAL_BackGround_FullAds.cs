/*
 * Two-state switch for background full-screen ads: Activate or Deactivate.
 */
using UnityEngine;

public enum eEXTERNAL_BackGround_FullAds { Activate, Deactivate }
