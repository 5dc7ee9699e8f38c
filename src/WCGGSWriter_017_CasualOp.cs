/// <summary>
/// Builds the request objects of the casual-mode protocol group. Each method creates a fresh
/// request, copies its arguments onto it through the request's setters and returns it unsent, so
/// the caller decides when to send it. Methods that take no arguments return a request with no
/// fields set.
/// </summary>
public static class WCGGSWriter_017_CasualOp {
    public static OBLANOR.p017_CasualOp.OBLANOR_017_001_ReqSetLineupInAll make_001_ReqSetLineupInAll(Common.Common_Lineup _teamSetting) {
		OBLANOR.p017_CasualOp.OBLANOR_017_001_ReqSetLineupInAll a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_001_ReqSetLineupInAll();
		// The lineup object is handed to the setter as it is, with no null test made here.
		a_retReq.setLineup(_teamSetting);
		return a_retReq;
	}
	
	public static OBLANOR.p017_CasualOp.OBLANOR_017_002_ReqSetLineupInOwned make_002_ReqSetLineupInOwned(long _teamConfigID, Common.Common_Lineup _teamSetting) {
		OBLANOR.p017_CasualOp.OBLANOR_017_002_ReqSetLineupInOwned a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_002_ReqSetLineupInOwned();
		a_retReq.setLineup(_teamSetting);
		a_retReq.setTeamConfigID(_teamConfigID);
		return a_retReq;
	}
	
	public static OBLANOR.p017_CasualOp.OBLANOR_017_003_ReqQueryCardChoices make_003_ReqQueryCardChoices() {
		OBLANOR.p017_CasualOp.OBLANOR_017_003_ReqQueryCardChoices a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_003_ReqQueryCardChoices();
		return a_retReq;
	}
	
	/// <summary>
	/// _index is passed through unchanged; no range check is made here, so its valid range is left
	/// to whoever reads the request.
	/// </summary>
	public static OBLANOR.p017_CasualOp.OBLANOR_017_004_ReqChooseCard make_004_ReqChooseCard(int _index) {
		OBLANOR.p017_CasualOp.OBLANOR_017_004_ReqChooseCard a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_004_ReqChooseCard();
		a_retReq.setIndex(_index);
		return a_retReq;
	}
	
	/// <summary>
	/// The race value is a long and is set without any check.
	/// </summary>
	public static OBLANOR.p017_CasualOp.OBLANOR_017_005_ReqChooseRace make_005_ReqChooseRace(long _race) {
		OBLANOR.p017_CasualOp.OBLANOR_017_005_ReqChooseRace a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_005_ReqChooseRace();
		a_retReq.setRace(_race);
		return a_retReq;
	}
	
	/// <summary>
	/// No check is made on _casualId before it is stored.
	/// </summary>
	public static OBLANOR.p017_CasualOp.OBLANOR_017_006_ReqJoinCasualMatch make_006_ReqJoinCasualMatch(int _casualId) {
		OBLANOR.p017_CasualOp.OBLANOR_017_006_ReqJoinCasualMatch a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_006_ReqJoinCasualMatch();
		a_retReq.setCasualId(_casualId);
		return a_retReq;
	}
	
	public static OBLANOR.p017_CasualOp.OBLANOR_017_007_ReqCasualStatList make_017_007_ReqCasualStatList() {
		OBLANOR.p017_CasualOp.OBLANOR_017_007_ReqCasualStatList a_retReq = new OBLANOR.p017_CasualOp.OBLANOR_017_007_ReqCasualStatList();
		return a_retReq;
	}
}
