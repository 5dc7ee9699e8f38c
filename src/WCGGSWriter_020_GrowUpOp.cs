/// <summary>
/// Builds growth-group requests, each a new object returned unsent. Only the sub-reward request
/// carries data, the sub-task ID; the info and whole-reward requests have no fields set.
/// </summary>
public static class WCGGSWriter_020_GrowUpOp {
    public static OBLANOR.p020_GrowthOp.OBLANOR_020_001_ReqGrowthInfo make_001_ReqGrowthInfo() {
		OBLANOR.p020_GrowthOp.OBLANOR_020_001_ReqGrowthInfo a_retReq = new OBLANOR.p020_GrowthOp.OBLANOR_020_001_ReqGrowthInfo();
		return a_retReq;
	}
	
	public static OBLANOR.p020_GrowthOp.OBLANOR_020_002_ReqTakeReward make_002_ReqTakeReward() {
		OBLANOR.p020_GrowthOp.OBLANOR_020_002_ReqTakeReward a_retReq = new OBLANOR.p020_GrowthOp.OBLANOR_020_002_ReqTakeReward();
		return a_retReq;
	}
	
	public static OBLANOR.p020_GrowthOp.OBLANOR_020_003_ReqTakeSubReward make_003_ReqTakeSubReward(long _taskId) {
		OBLANOR.p020_GrowthOp.OBLANOR_020_003_ReqTakeSubReward a_retReq = new OBLANOR.p020_GrowthOp.OBLANOR_020_003_ReqTakeSubReward();
		// _taskId is stored as the sub-task ID without a check.
		a_retReq.setSubTaskId(_taskId);
		return a_retReq;
	}
}
