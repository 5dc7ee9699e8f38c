/// <summary>
/// Builds summon-group requests. Each method news up the request, sets the slot position and any
/// extra fields from its arguments, and returns it without sending. Positions are passed through
/// unchecked.
/// </summary>
public static class WCGGSWriter_018_SummonOp {
    public static OBLANOR.p018_SummonOp.OBLANOR_018_001_ReqSummonList make_001_ReqSummonList() {
        OBLANOR.p018_SummonOp.OBLANOR_018_001_ReqSummonList a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_001_ReqSummonList();
		return a_retReq;
	}
	
	public static OBLANOR.p018_SummonOp.OBLANOR_018_002_ReqUnlockSummon make_002_ReqUnlockSummon(int _pos) {
		OBLANOR.p018_SummonOp.OBLANOR_018_002_ReqUnlockSummon a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_002_ReqUnlockSummon();
		a_retReq.setPos(_pos);
		return a_retReq;
	}
	
	/// <summary>
	/// _diamond becomes the request's cost diamond count exactly as given, alongside the slot
	/// position.
	/// </summary>
	public static OBLANOR.p018_SummonOp.OBLANOR_018_003_ReqAkeyOpenSummon make_003_ReqAkeyOpenSummon(int _pos, int _diamond) {
		OBLANOR.p018_SummonOp.OBLANOR_018_003_ReqAkeyOpenSummon a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_003_ReqAkeyOpenSummon();
		a_retReq.setPos(_pos);
		a_retReq.setCostDiamondCount(_diamond);
		return a_retReq;
	}

    public static OBLANOR.p018_SummonOp.OBLANOR_018_004_ReqOpenSummon make_004_ReqOpenSummon(int _pos) {
        OBLANOR.p018_SummonOp.OBLANOR_018_004_ReqOpenSummon a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_004_ReqOpenSummon();
        a_retReq.setPos(_pos);
        return a_retReq;
    }
	
	/// <summary>
	/// The speed-up item count is always fixed at 1, so each request uses a single item of _itemId;
	/// there is no parameter for a larger count.
	/// </summary>
	public static OBLANOR.p018_SummonOp.OBLANOR_018_006_ReqSpeedUpSummon make_006_ReqSpeedUpSummon(int _pos,long _itemId) {
		OBLANOR.p018_SummonOp.OBLANOR_018_006_ReqSpeedUpSummon a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_006_ReqSpeedUpSummon();
		a_retReq.setPos(_pos);
		a_retReq.setSpeedUpItemId(_itemId);
		a_retReq.setSpeedUpItemCount(1);
		return a_retReq;
	}
	
	/// <summary>
	/// Carries two positions: _unlockPos goes to the unlock field and _pausePos to the pause field,
	/// so swapping the arguments swaps their roles.
	/// </summary>
	public static OBLANOR.p018_SummonOp.OBLANOR_018_007_ReqChgUnlockSummon make_007_ReqChgUnlock(int _unlockPos,int _pausePos) {
		OBLANOR.p018_SummonOp.OBLANOR_018_007_ReqChgUnlockSummon a_retReq = new OBLANOR.p018_SummonOp.OBLANOR_018_007_ReqChgUnlockSummon();
		a_retReq.setUnlockPos(_unlockPos);
		a_retReq.setPausePos(_pausePos);
		return a_retReq;
	}
}
