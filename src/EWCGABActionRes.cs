/// <summary>
/// Action result codes; FAIL is 0, so an unset result reads as a failure.
/// </summary>
public enum EWCGABActionRes { FAIL, DEAL_SUC, DONE_SUC, INVALID } // 行动AI返回类型
