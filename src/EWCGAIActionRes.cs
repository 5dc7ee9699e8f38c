/// <summary>
/// Result codes 0 to 2, matching the first three values of EWCGABActionRes but without INVALID.
/// </summary>
public enum EWCGAIActionRes { FAIL, DEAL_SUC, DONE_SUC } // AI返回类型
