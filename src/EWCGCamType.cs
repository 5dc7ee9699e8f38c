/// <summary>
/// Camp sides: SELF is 0 and is the default, and ENEMY is 1.
/// </summary>
public enum EWCGCamType { SELF, ENEMY, }
