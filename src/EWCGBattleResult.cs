/// <summary>
/// Battle outcomes; WIN is 0, so an unset result reads as a win.
/// </summary>
public enum EWCGBattleResult { WIN, LOSE, DRAW }
