/// <summary>
/// Builds the PVE level messages: each method creates a new OBLANOR p009 object, sets the given
/// fields and returns it. The list request carries no fields. Entering takes a level id, and
/// committing a battle adds the used time and the result as plain integers copied unchanged.
/// </summary>
public static class WCGGSWriter_009_LevelOp {

	public static OBLANOR.p009_LevelOp.OBLANOR_009_001_ReqPVELevelList make_001_ReqPVELevelList () {
		OBLANOR.p009_LevelOp.OBLANOR_009_001_ReqPVELevelList write_object = new OBLANOR.p009_LevelOp.OBLANOR_009_001_ReqPVELevelList();


		return write_object;
	}



	public static OBLANOR.p009_LevelOp.OBLANOR_009_002_ReqEnterPVELevel  make_002_ReqEnterPVELevel (long _levelID) {
		OBLANOR.p009_LevelOp.OBLANOR_009_002_ReqEnterPVELevel write_object = new OBLANOR.p009_LevelOp.OBLANOR_009_002_ReqEnterPVELevel();

		write_object.setLevelId (_levelID);

		return write_object;
	}

	public static OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle make_003_ReqCommitPVEBattle (long _levelID, int _useTime, int _res) {
		OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle write_object = new OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle();

		write_object.setLevelId (_levelID);
		write_object.setUseTime (_useTime);
		write_object.setRes (_res);

		return write_object;
	}





}
