/// <summary>
/// Builds battle messages: each method creates a new OBLANOR p010 object, copies its arguments in
/// through setters and returns it, sharing no state with the others. Most in-battle actions take a
/// client operation serial (_opSid) first and store it with setClientOpSerialize. Nothing here
/// creates or increments that number, so the caller supplies it for every action. Entering battle,
/// current battle info, the heartbeat, surrender, surrender acceptance and view sync carry no such
/// serial. The map remark enum travels as its integer value.
/// </summary>
public static class WCGGSWriter_010_BattleOp {
	public static OBLANOR.p010_BattleOp.OBLANOR_010_001_ReqEnterBattle  make_001_ReqEnterBattle () {
		// Neither this nor the current battle info message sets any field.
		OBLANOR.p010_BattleOp.OBLANOR_010_001_ReqEnterBattle req = new OBLANOR.p010_BattleOp.OBLANOR_010_001_ReqEnterBattle();

		
		return req;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_002_ReqCurBattleInfo make_002_ReqCurBattleInfo () {
		OBLANOR.p010_BattleOp.OBLANOR_010_002_ReqCurBattleInfo write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_002_ReqCurBattleInfo();


		return write_object;
	}



	/// <summary>
	/// Both time tags come from the caller; no clock is read here. The client tag comes first in
	/// the argument list but is set second, which does not change the result.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_006_BattleHeartPack  make_006_BattleHeartPack (long _clientTimeTag, long _calServerTimeTag) {
		OBLANOR.p010_BattleOp.OBLANOR_010_006_BattleHeartPack write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_006_BattleHeartPack();

		write_object.setCalServerTimeTag (_calServerTimeTag);
		write_object.setClientTimeTag (_clientTimeTag);

		return write_object;
	}



	/// <summary>
	/// _count and the x, y position are ints copied unchanged; no bounds check happens here.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_010_PutActor  make_010_PutActor (long _opSid, long _actorId, int _count, int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_010_PutActor write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_010_PutActor();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorId (_actorId);
		write_object.setActorCount (_count);
		write_object.setPutX (_x);
		write_object.setPutY (_y);

		return write_object;
	}


	/// <summary>
	/// Same fields as make_010_PutActor except for the count.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_011_PutPreBuilding make_011_PutPreBuilding(long _opSid, long _actorId, int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_011_PutPreBuilding write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_011_PutPreBuilding ();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorId (_actorId);
		write_object.setPutX (_x);
		write_object.setPutY (_y);

		return write_object;
	}


	/// <summary>
	/// The actor id is stored as the hero actor id.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_012_PutHero make_012_PutHero(long _opSid, long _actorId,  int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_012_PutHero write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_012_PutHero();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_actorId);
		write_object.setPutX (_x);
		write_object.setPutY (_y);

		return write_object;
	}



	/// <summary>
	/// The cancel builder below takes the same three values and sets the same three fields; only
	/// the message type differs.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_013_DoActorOperation  make_013_DoActorOperation (long _opSid, long _actorSid, int _opId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_013_DoActorOperation write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_013_DoActorOperation();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorSerialize (_actorSid);
		write_object.setOperationId (_opId);

		return write_object;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_014_CancelActorOperation  make_014_CancelActorOperation (long _opSid, long _actorSid, int _opId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_014_CancelActorOperation write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_014_CancelActorOperation();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorSerialize (_actorSid);
		write_object.setOperationId (_opId);

		return write_object;
	}



	/// <summary>
	/// Add and reduce production set identical fields, so the message type alone tells them apart.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_015_AddProduceActor  make_015_AddProduceActor (long _opSid, long _actorId, int _num) {
		OBLANOR.p010_BattleOp.OBLANOR_010_015_AddProduceActor write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_015_AddProduceActor();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorId (_actorId);
		write_object.setNum (_num);

		return write_object;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_016_ReduceProduceActor  make_016_ReduceProduceActor (long _opSid, long _actorId, int _num) {
		OBLANOR.p010_BattleOp.OBLANOR_010_016_ReduceProduceActor write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_016_ReduceProduceActor();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorId (_actorId);
		write_object.setNum (_num);

		return write_object;
	}



	/// <summary>
	/// The building's id goes through setBuildingActorId, unlike setActorId in
	/// make_011_PutPreBuilding.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_018_PutBuilding  make_018_PutBuilding (long _opSid, long _buildingActorId, int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_018_PutBuilding write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_018_PutBuilding();

		write_object.setClientOpSerialize (_opSid);
		write_object.setBuildingActorId (_buildingActorId);
		write_object.setPutX (_x);
		write_object.setPutY (_y);

		return write_object;
	}

	/// <summary>
	/// The id is stored with setHeroId, not setHeroActorId as the unlock and relive builders do.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_019_PutHeroBuilding  make_019_PutHeroBuilding (long _opSid, long _heroId, int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_019_PutHeroBuilding write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_019_PutHeroBuilding();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroId (_heroId);
		write_object.setPutX (_x);
		write_object.setPutY (_y);

		return write_object;
	}



	/// <summary>
	/// Unlock, relive, their cancel builders and make_021_ReliveHeroNow each set just the serial
	/// and the hero actor id.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_020_UnlockHero  make_020_UnlockHero (long _opSid, long _heroActorId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_020_UnlockHero write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_020_UnlockHero();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_heroActorId);

		return write_object;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero  make_021_ReliveHero (long _opSid, long _heroActorId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHero();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_heroActorId);

		return write_object;
	}


	public static OBLANOR.p010_BattleOp.OBLANOR_010_022_CancelUnlockHero  make_022_CancelUnlockHero (long _opSid, long _heroActorId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_022_CancelUnlockHero write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_022_CancelUnlockHero();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_heroActorId);

		return write_object;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_023_CancelReliveHero  make_023_CancelReliveHero (long _opSid, long _heroActorId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_023_CancelReliveHero write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_023_CancelReliveHero();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_heroActorId);

		return write_object;
	}



	/// <summary>
	/// The actor serial passed in is stored with setTargetActorId.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_025_UseTeamSkillToActor  make_025_UseTeamSkillToActor (long _opSid, long _skillId, long _actorSid) {
		OBLANOR.p010_BattleOp.OBLANOR_010_025_UseTeamSkillToActor write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_025_UseTeamSkillToActor();

		write_object.setClientOpSerialize (_opSid);
		write_object.setSkillId (_skillId);
		write_object.setTargetActorId (_actorSid);

		return write_object;
	}

	/// <summary>
	/// The coordinates arrive as x and y and go straight to setX and setY.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos  make_026_UseTeamSkillToPos (long _opSid, long _skillId, int _x, int _y) {
		OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos();

		write_object.setClientOpSerialize (_opSid);
		write_object.setSkillId (_skillId);
		write_object.setX (_x);
		write_object.setY (_y);

		return write_object;
	}

	//改变卡包的顺序
	public static OBLANOR.p010_BattleOp.OBLANOR_010_028_ExchangeCard make_010_028_ExchangedCard(long _opSid, long _srcCardId, long _descCardId) {
		// The source card id goes to setSrcId and _descCardId to setTargetId.
		OBLANOR.p010_BattleOp.OBLANOR_010_028_ExchangeCard writer = new OBLANOR.p010_BattleOp.OBLANOR_010_028_ExchangeCard();

		writer.setClientOpSerialize(_opSid);
		writer.setSrcId(_srcCardId);
		writer.setTargetId(_descCardId);

		return writer;
	}


	//小地图标记
	public static OBLANOR.p010_BattleOp.OBLANOR_010_029_MapRemark make_010_029_MapRemark(long _opSid, int _posX, int _posZ, EWCGMapRemark _remarkType) {
		// The ground position is kept as x and z through setPosX and setPosZ, and the remark enum
		// is stored as its integer.
		OBLANOR.p010_BattleOp.OBLANOR_010_029_MapRemark remarker = new OBLANOR.p010_BattleOp.OBLANOR_010_029_MapRemark();

		remarker.setClientOpSerialize(_opSid);
		remarker.setPosX(_posX);
		remarker.setPosZ(_posZ);
		remarker.setRemarkType((int)_remarkType);

		return remarker;
	}

	/// <summary>
	/// The ground z coordinate is stored in the Y field: for _x = 12 and _z = 30 the message gets X
	/// 12 and Y 30. _sid goes to setHeroSid beside the hero actor id.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos make_010_030_UseHeroSkillToPos(long _opSid, long _heroActorId, long _sid, int _x, int _z) {
		OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos singer = new OBLANOR.p010_BattleOp.OBLANOR_010_030_UseHeroSkillToPos();
		singer.setClientOpSerialize(_opSid);
		singer.setHeroActorId(_heroActorId);
		singer.setHeroSid(_sid);
		singer.setX(_x);
		singer.setY(_z);
		return singer;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_031_ReqSurrender make_010_031_ReqSurrender() {
		OBLANOR.p010_BattleOp.OBLANOR_010_031_ReqSurrender req = new OBLANOR.p010_BattleOp.OBLANOR_010_031_ReqSurrender();
		return req;
	}

	/// <summary>
	/// Carries the player's answer on surrender as a single bool.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_032_ReqSetSurrenderAccept make_010_032_ReqSetSurrenderAccept(bool _isAcceptSurrender) {
		OBLANOR.p010_BattleOp.OBLANOR_010_032_ReqSetSurrenderAccept req = new OBLANOR.p010_BattleOp.OBLANOR_010_032_ReqSetSurrenderAccept();
		req.setIsAccept(_isAcceptSurrender);
		return req;
	}

	/// <summary>
	/// Same three fields as make_013_DoActorOperation in a different message type; the cancel below
	/// mirrors make_014_CancelActorOperation the same way.
	/// </summary>
	public static  OBLANOR.p010_BattleOp.OBLANOR_010_033_DoShareActorOperation make_010_033_DoShareActorOperation (long _opSid, long _actorSid, int _opId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_033_DoShareActorOperation write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_033_DoShareActorOperation();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorSerialize (_actorSid);
		write_object.setOperationId (_opId);

		return write_object;
	}

	public static  OBLANOR.p010_BattleOp.OBLANOR_010_034_CancelShareActorOperation make_010_034_CancelShareActorOperation (long _opSid, long _actorSid, int _opId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_034_CancelShareActorOperation write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_034_CancelShareActorOperation();

		write_object.setClientOpSerialize (_opSid);
		write_object.setActorSerialize (_actorSid);
		write_object.setOperationId (_opId);

		return write_object;
	}

	/// <summary>
	/// Carries only the serial and the face id.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_035_SendBattleFace make_010_035_SendFace( long _opSid, long _faceId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_035_SendBattleFace writer = new OBLANOR.p010_BattleOp.OBLANOR_010_035_SendBattleFace();

		writer.setClientOpSerialize(_opSid);
		writer.setFaceId(_faceId);
		return writer;
	}

	public static OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHeroNow  make_021_ReliveHeroNow (long _opSid, long _heroActorId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHeroNow write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_021_ReliveHeroNow();

		write_object.setClientOpSerialize (_opSid);
		write_object.setHeroActorId (_heroActorId);

		return write_object;
	}

	/// <summary>
	/// No operation serial here; the view centre travels as int x and z with a float scale.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_038_ReqSyncView  make_010_038_ReqSyncView (int _groupId, int _centerX, int _centerZ, float _scale) {
		OBLANOR.p010_BattleOp.OBLANOR_010_038_ReqSyncView write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_038_ReqSyncView();

		write_object.setGroupid (_groupId);
		write_object.setCenterX (_centerX);
		write_object.setCenterZ (_centerZ);
		write_object.setScale (_scale);

		return write_object;
	}

	/// <summary>
	/// Carries only the serial and the quick message id.
	/// </summary>
	public static OBLANOR.p010_BattleOp.OBLANOR_010_039_SendBattleQuickMessage  make_010_039_SendBattleQuickMessage (long _opSid, long _messageId) {
		OBLANOR.p010_BattleOp.OBLANOR_010_039_SendBattleQuickMessage write_object = new OBLANOR.p010_BattleOp.OBLANOR_010_039_SendBattleQuickMessage();

		write_object.setClientOpSerialize (_opSid);
		write_object.setMessageId (_messageId);

		return write_object;
	}
}
