/// <summary>
/// Returns a new buff-list request with no fields set; it is not sent here.
/// </summary>
public static class WCGGSWriter_022_PlayerBuffOp {
    public static OBLANOR.p022_BuffOp.OBLANOR_022_001_ReqBuffList make_001_ReqBuffList() {
        OBLANOR.p022_BuffOp.OBLANOR_022_001_ReqBuffList a_retReq = new OBLANOR.p022_BuffOp.OBLANOR_022_001_ReqBuffList();
		return a_retReq;
	}
}
