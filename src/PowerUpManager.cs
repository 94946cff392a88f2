/*
 * Defines three two-valued enums, each pairing none with one power-up kind: score, time or
 * multiplier.
 */
using UnityEngine;

public enum ScorePUP { none, ScorePowerUP}
public enum TimePUP { none, TimePowerUP}
public enum MultiplierPUP { none, MultiplierPowerUP}
