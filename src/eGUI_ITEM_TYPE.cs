/*
 * Names the three GUI item kinds: Image, Text and Button.
 */
using UnityEngine;

public enum eGUI_ITEM_TYPE{Image, Text, Button}
