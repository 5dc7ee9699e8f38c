/// <summary>
/// 效果信息管理器
/// </summary>
public class G_WCGEffectMgr
{

	/// <summary>
	/// The manager holds no fields, so every instance parses in the same way and separate instances
	/// are interchangeable.
	/// </summary>
	public G_WCGEffectMgr()
	{

	}

	/// <summary>
	/// Maps an effect type to the parser for that effect's class and hands it _infoStr unchanged.
	/// The result is whatever that parser returns; for the three parsers whose code appears here,
	/// that is null when the string has too few fields or a field fails to parse. Types are tested
	/// one after another and the first equal one returns, so a new type needs its own branch placed
	/// before the final return.
	/// </summary>
	public _AWCGEffectInfo readEffectInfo(EWCGEffectType _effectType, string _infoStr)
	{
		// The four damage types DMG, DMG_S, DMG_N and DMG_X each go to their own parser class; the
		// branches share nothing except the same input string.
		if (_effectType == EWCGEffectType.DMG)
		{
			return WCGEffectDmg.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DMG_S)
		{
			return WCGEffectDmgSpecial.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DMG_N)
		{
			return WCGEffectDmgNormal.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DMG_X)
		{
			return WCGEffectDmgAbsorb.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.HEAL)
		{
			return WCGEffectHeal.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.RMV_SP)
		{
			return WCGEffectRemoveSP.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ADD_SP)
		{
			return WCGEffectAddSP.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SET_HP)
		{
			return WCGEffectSetHP.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SET_SP)
		{
			return WCGEffectSetSP.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ADD_BUF)
		{
			return WCGEffectAddBuff.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.RM_BUF)
		{
			return WCGEffectRmBuff.readVariable(_infoStr);
		}

		if (_effectType == EWCGEffectType.RM_T_BUF)
		{
			return WCGEffectRmTBuff.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SET_BUF)
		{
			return WCGEffectSetBuff.readVariable(_infoStr);
		}
		// SET_G_BUF gets no parser here: the string is not read, and the caller receives null, the
		// same value as for a type with no branch at all.
		if (_effectType == EWCGEffectType.SET_G_BUF)
		{
			return null;
		}
		if (_effectType == EWCGEffectType.DEL_BUF)
		{
			return WCGEffectDelBuff.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DEL_G_BUF)
		{
			return WCGEffectDelGroupBuff.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DEL_T_BUF)
		{
			return WCGEffectDelTypeBuff.readVariable(_infoStr);
		}
		// MOVE, like SET_G_BUF, returns null without reading _infoStr.
		if (_effectType == EWCGEffectType.MOVE)
		{
			return null;
		}
		if (_effectType == EWCGEffectType.INTERRUPT)
		{
			return WCGEffectInterrupt.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ADD_RES)
		{
			return WCGEffectAddResources.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DEL_RES)
		{
			return WCGEffectDelResources.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SET_CITY_LV)
		{
			return WCGEffectSetCityLevel.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SUMMON)
		{
			return WCGEffectSummon.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SUMMON_POINT)
		{
			return WCGEffectSummonPoint.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.CHG_ACTOR)
		{
			return WCGEffectChgActor.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.CHG_MODEL)
		{
			return WCGEffectChgModel.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.PLAY_SFX)
		{
			return WCGEffectPlaySfx.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.COLL_RES)
		{
			return WCGEffectCollectResources.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.COLL_RES_SHARE)
		{
			return WCGEffectCollectResourcesShare.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SPECIAL)
		{
			return WCGEffectSpecial.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.TAKE_AREA)
		{
			return WCGEffectTakeArea.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SHOW_NOTICE)
		{
			return WCGEffectShowNotice.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.FORCE_ACTION)
		{
			return WCGEffectForceAction.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SHOW_SINGLE_NOTICE)
		{
			return WCGEffectShowSingleNotice.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.CREATE)
		{
			return WCGEffectCreate.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.DO_TRIG)
		{
			return WCGEffectDoTrig.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SET_AI_V)
		{
			return WCGEffectSetAiValue.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SHOW_MINIMAP_NOTICE)
		{
			return WCGEffectMiniMapNotice.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.EFFECT)
		{
			return WCGEffectEffect.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SINGLE_MOVE)
		{
			return WCGEffectSingleMove.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ROUND_MOVE)
		{
			return WCGEffectRoundMove.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SOUND_PLAY)
		{
			return WCGEffectSoundPlay.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.HIT_SOUND_PLAY)
		{
			return WCGEffectHitSoundPlay.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.CHG_BK_MUSIC)
		{
			return WCGEffectChgBackGroundMusic.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ADD_RACE_SKILL)
		{
			return WCGEffectAddRaceSkill.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SUMMON_SHARE)
		{
			return WCGEffectSummonShare.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SUMMON_POINT_SHARE)
		{
			return WCGEffectSummonPointShare.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.CREATE_SHARE)
		{
			return WCGEffectCreateShare.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SHOW_TUTORIAL)
		{
			return WCGEffectShowTutorial.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.TELEPORT)
		{
			return WCGEffectTeleport.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.RESET_CD)
		{
			return WCGEffectResetSkill.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.POS_EFF)
		{
			return WCGEffectPosEff.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.PLAY_POS_SFX)
		{
			return WCGEffectPlayPosSfx.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.ADD_CARD)
		{
			return WCGEffectTeamAddCardInBattle.readVariable(_infoStr);
		}
		// CLOSE_AUDIO reads every colon-separated field as a long audio ID, so "4:9" yields the
		// list [4, 9], while a single bad field yields null for the whole effect.
		if (_effectType == EWCGEffectType.CLOSE_AUDIO)
		{
			return WCGEffectCloseAudio.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SEND_BULLET)
		{
			return WCGEffectSendBullet.readVariable(_infoStr);
		}
		// ADD_CD is parsed by WCGEffectAddCD, where field 0 is the CD group ID and field 1 the
		// time, both whole numbers; for example "12:3000" gives group 12 and time 3000.
		if (_effectType == EWCGEffectType.ADD_CD)
		{
			return WCGEffectAddCD.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.PICK_BUF)
		{
			return WCGEffectPickBuf.readVariable(_infoStr);
		}
		// ADD_BUF_S builds a WCGEffectAddBuff_S, whose effectType getter reports ADD_BUF rather
		// than ADD_BUF_S, so once parsed it cannot be told apart from an ADD_BUF effect by
		// effectType alone.
		if (_effectType == EWCGEffectType.ADD_BUF_S)
		{
			return WCGEffectAddBuff_S.readVariable(_infoStr);
		}
		if (_effectType == EWCGEffectType.SHAKE_SCREEN)
		{
			return WCGEffectShakeScreen.readVariable(_infoStr);
		}
		// Null here means the type has no branch. It is the same value a failed parse gives, so a
		// caller seeing null cannot tell the two cases apart.
		return null;
	}
}
