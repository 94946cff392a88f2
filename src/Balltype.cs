using UnityEngine;

/// <summary>
/// The kind of ball FlickHandler throws; Football is 0, the default.
/// </summary>
public enum Balltype { Football }
