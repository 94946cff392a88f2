/*
 * Lists four scroll choices: ScorllNone, ScorllVertical, ScorllHorizontal and ScorllAll.
 */
using UnityEngine;

public enum eScrollType{ScorllNone, ScorllVertical, ScorllHorizontal, ScorllAll}
