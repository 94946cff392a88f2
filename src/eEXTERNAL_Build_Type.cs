/*
 * Names the three build kinds: Free, Premium and Custom.
 */
using UnityEngine;

public enum eEXTERNAL_Build_Type { Free, Premium, Custom }
