/*
 * Lists the GUI items manager phases in order: Enter, Settled, Exiting, ExitComplete.
 */
using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE{Enter, Settled, Exiting, ExitComplete}
