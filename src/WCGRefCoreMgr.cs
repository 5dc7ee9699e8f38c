/*
 * Holds one lookup table per kind of game reference data (actors, skills, shops, tasks and more).
 * Each table is a WCGBaseMapRefCore built from the game resource core plus its set's asset path
 * and object name. The constructor queues most tables in a load list. InitAllRefCore starts every
 * queued table's init and counts their completions on a step counter. InitGeneral, which reads
 * across several tables, is handed to that counter ahead of the caller's callback. The query
 * helpers below scan or filter loaded rows, so they belong after that callback.
 */
using System;
using System.Collections.Generic;

using GarvaFen;

public class WCGRefCoreMgr : WCGSingleton<WCGRefCoreMgr>
{
	/// <summary>
	/// Assigned by InitGeneral from the general table row keyed 1000, so it stays null until the
	/// step counter's all-done delegates have run. It also stays null when the load list is empty,
	/// because that path skips InitGeneral.
	/// </summary>
	public	WCGGeneralRefObj general = null;

	/// <summary>
	/// Every table field is created when the manager is constructed, from the shared resource core
	/// and its set type's asset path and object name. Filling the table is left to its init call,
	/// which InitAllRefCore makes only for tables in the load list.
	/// </summary>
	public	WCGBaseMapRefCore<WCGEquipRefObj> equipMap = new WCGBaseMapRefCore<WCGEquipRefObj>( WCGGameResCore.instance,
																								WCGSOEquipRefSet.assetPath,
																								WCGSOEquipRefSet.objName );
	//角色map
	public	WCGBaseMapRefCore<WCGActorRefObj> actorMap = new WCGBaseMapRefCore<WCGActorRefObj>( WCGGameResCore.instance,
																								WCGSOActorRefSet.assetPath,
																								WCGSOActorRefSet.objName );
	//种族map
	public	WCGBaseMapRefCore<WCGRaceRefObj> raceMap = new WCGBaseMapRefCore<WCGRaceRefObj>( WCGGameResCore.instance,
																								WCGSORaceRefSet.assetPath,
																								WCGSORaceRefSet.objName );
	//技能map
	public	WCGBaseMapRefCore<WCGSkillRefObj> skillMap = new WCGBaseMapRefCore<WCGSkillRefObj>( WCGGameResCore.instance,
																								WCGSOSkillRefSet.assetPath,
																								WCGSOSkillRefSet.objName );
	//buffmap
	public	WCGBaseMapRefCore<WCGBuffRefObj> buffMap = new WCGBaseMapRefCore<WCGBuffRefObj>( WCGGameResCore.instance,
																								WCGSOBuffRefSet.assetPath,
																								WCGSOBuffRefSet.objName );
	//effectmap
	public	WCGBaseMapRefCore<WCGEffectRefObj> effectMap = new WCGBaseMapRefCore<WCGEffectRefObj>( WCGGameResCore.instance,
																									WCGSOEffectRefSet.assetPath,
																									WCGSOEffectRefSet.objName );
	public	WCGBaseMapRefCore<WCGPosEffectRefObj> posEffectMap = new WCGBaseMapRefCore<WCGPosEffectRefObj>( WCGGameResCore.instance,
																											WCGSOPosEffectRefSet.assetPath,
																											WCGSOPosEffectRefSet.objName );
	//环境map
	public	WCGBaseMapRefCore<WCGMapRefObj> mapMap = new WCGBaseMapRefCore<WCGMapRefObj>( WCGGameResCore.instance,
																							WCGSOMapRefSet.assetPath,
																							WCGSOMapRefSet.objName );
	//子弹map
	public	WCGBaseMapRefCore<WCGBulletRefObj> bulletMap = new WCGBaseMapRefCore<WCGBulletRefObj>( WCGGameResCore.instance,
																									WCGSOBulletRefSet.assetPath,
																									WCGSOBulletRefSet.objName );
	//Sfxmap
	public	WCGBaseMapRefCore<WCGSfxRefObj> sfxMap = new WCGBaseMapRefCore<WCGSfxRefObj>( WCGGameResCore.instance,
																							WCGSOSfxRefSet.assetPath,
																							WCGSOSfxRefSet.objName );
	//通用map
	public	WCGBaseMapRefCore<WCGGeneralRefObj> generalMap = new WCGBaseMapRefCore<WCGGeneralRefObj>( WCGGameResCore.instance,
																								WCGSOGeneralRefSet.assetPath,
																								WCGSOGeneralRefSet.objName );
	public	WCGBaseMapRefCore<WCGPropertyRefObj> propertyMap = new WCGBaseMapRefCore<WCGPropertyRefObj>( WCGGameResCore.instance,
																										WCGSOPropertyRefSet.assetPath,
																										WCGSOPropertyRefSet.objName );
	public	WCGBaseMapRefCore<WCGAttackTypeRefObj> attackTypeMap = new WCGBaseMapRefCore<WCGAttackTypeRefObj>( WCGGameResCore.instance,
																											WCGSOAttackTypeRefSet.assetPath,
																											WCGSOAttackTypeRefSet.objName );
	public	WCGBaseMapRefCore<WCGDefenceTypeRefObj> defenceTypeMap = new WCGBaseMapRefCore<WCGDefenceTypeRefObj>( WCGGameResCore.instance,
																												WCGSODefenceTypeRefSet.assetPath,
																												WCGSODefenceTypeRefSet.objName );
	public	WCGBaseMapRefCore<WCGDungeonRefObj> dungeonMap = new WCGBaseMapRefCore<WCGDungeonRefObj>( WCGGameResCore.instance,
																										WCGSODungeonRefSet.assetPath,
																										WCGSODungeonRefSet.objName );
	public	WCGBaseMapRefCore<WCGFastChatRefObj> fastChatMap = new WCGBaseMapRefCore<WCGFastChatRefObj>( WCGGameResCore.instance,
																										WCGSOFastChatRefSet.assetPath,
																										WCGSOFastChatRefSet.objName );
	public	WCGBaseMapRefCore<WCGBattleResObj> battleResMap = new WCGBaseMapRefCore<WCGBattleResObj>( WCGGameResCore.instance,
																										WCGSOBattleResRefSet.assetPath,
																										WCGSOBattleResRefSet.objName );
	public	WCGBaseMapRefCore<WCGSOTeamPropertyRefObj> teamPropertyMap = new WCGBaseMapRefCore<WCGSOTeamPropertyRefObj>( WCGGameResCore.instance,
																													WCGSOTeamPropertyRefSet.assetPath,
																													WCGSOTeamPropertyRefSet.objName );
	public	WCGBaseMapRefCore<WCGAudioRefObj> audioMap = new WCGBaseMapRefCore<WCGAudioRefObj>( WCGGameResCore.instance,
																										WCGSOAudioRefSet.assetPath,
																										WCGSOAudioRefSet.objName );
	public	WCGBaseMapRefCore<WCGAudioHitRefObj> hitAudioMap = new WCGBaseMapRefCore<WCGAudioHitRefObj>( WCGGameResCore.instance,
																										WCGSOAudioHitRefSet.assetPath,
																										WCGSOAudioHitRefSet.objName );
	public	WCGBaseMapRefCore<WCGTeamSkillRefObj> teamSkillMap = new WCGBaseMapRefCore<WCGTeamSkillRefObj>( WCGGameResCore.instance,
																											WCGSOTeamSkillRefSet.assetPath,
																											WCGSOTeamSkillRefSet.objName );
	public	WCGBaseMapRefCore<WCGPriceRefObj> priceMap = new WCGBaseMapRefCore<WCGPriceRefObj>( WCGGameResCore.instance,
																										WCGSOPriceRefSet.assetPath,
																										WCGSOPriceRefSet.objName );
	public	WCGBaseMapRefCore<WCGActorQualityRefObj> actorQualityMap = new WCGBaseMapRefCore<WCGActorQualityRefObj>( WCGGameResCore.instance,
																													WCGSOActorQualityRefSet.assetPath,
																													WCGSOActorQualityRefSet.objName );
	public	WCGBaseMapRefCore<WCGShopRefObj> shopMap = new WCGBaseMapRefCore<WCGShopRefObj>( WCGGameResCore.instance,
																										WCGSOShopRefSet.assetPath,
																										WCGSOShopRefSet.objName );
	public	WCGBaseMapRefCore<WCGShopRandomRefObj> shopRandomMap = new WCGBaseMapRefCore<WCGShopRandomRefObj>( WCGGameResCore.instance,
																												WCGSOShopRandomRefSet.assetPath,
																												WCGSOShopRandomRefSet.objName );
	public	WCGBaseMapRefCore<WCGShopStoreRefObj> shopStoreMap = new WCGBaseMapRefCore<WCGShopStoreRefObj>( WCGGameResCore.instance,
																													WCGSOShopStoreRefSet.assetPath,
																													WCGSOShopStoreRefSet.objName );
	public	WCGBaseMapRefCore<WCGShopGoodsRefObj> shopGoodsMap = new WCGBaseMapRefCore<WCGShopGoodsRefObj>( WCGGameResCore.instance,
																													WCGSOShopGoodsRefSet.assetPath,
																													WCGSOShopGoodsRefSet.objName );
	public	WCGBaseMapRefCore<WCGSOUniformRefObj> uniformMap = new WCGBaseMapRefCore<WCGSOUniformRefObj>( WCGGameResCore.instance,
																													WCGSOUniformRefSet.assetPath,
																													WCGSOUniformRefSet.objName );
	public	WCGBaseMapRefCore<WCGItemRefObj> itemMap = new WCGBaseMapRefCore<WCGItemRefObj>( WCGGameResCore.instance,
																											WCGSOItemRefSet.assetPath,
																											WCGSOItemRefSet.objName );
	public	WCGBaseMapRefCore<WCGRuneRefObj> runeMap = new WCGBaseMapRefCore<WCGRuneRefObj>( WCGGameResCore.instance,
																											WCGSORuneRefSet.assetPath,
																											WCGSORuneRefSet.objName );
	public	WCGBaseMapRefCore<WCGRefreshRefObj> refreshMap = new WCGBaseMapRefCore<WCGRefreshRefObj>( WCGGameResCore.instance,
																												WCGSORefreshRefSet.assetPath,
																												WCGSORefreshRefSet.objName );
	public	WCGBaseMapRefCore<WCGPlayerIconRefObj> playerIconMap = new WCGBaseMapRefCore<WCGPlayerIconRefObj>( WCGGameResCore.instance,
																												WCGSOPlayerIconRefSet.assetPath,
																												WCGSOPlayerIconRefSet.objName );
	public	WCGBaseMapRefCore<WCGPVEChaperRefObj> pveChaperMap = new WCGBaseMapRefCore<WCGPVEChaperRefObj>( WCGGameResCore.instance,
																											WCGSOPVEChaperRefSet.assetPath,
																											WCGSOPVEChaperRefSet.objName );
	public	WCGBaseMapRefCore<WCGPVELevelRefObj> pveLevelMap = new WCGBaseMapRefCore<WCGPVELevelRefObj>( WCGGameResCore.instance,
																											WCGSOPVELevelRefSet.assetPath,
																											WCGSOPVELevelRefSet.objName );
	public	WCGBaseMapRefCore<WCGGradesRefObj> gradesMap = new WCGBaseMapRefCore<WCGGradesRefObj>( WCGGameResCore.instance,
																											WCGSOGradesRefSet.assetPath,
																											WCGSOGradesRefSet.objName );
	public	WCGBaseMapRefCore<WCGRankingRefObj> rankingMap = new WCGBaseMapRefCore<WCGRankingRefObj>( WCGGameResCore.instance,
																											WCGSORankingRefSet.assetPath,
																											WCGSORankingRefSet.objName );
	public	WCGBaseMapRefCore<WCGRewardRefObj> rewardMap = new WCGBaseMapRefCore<WCGRewardRefObj>( WCGGameResCore.instance,
																									WCGSORewardRefSet.assetPath,
																									WCGSORewardRefSet.objName );
	public	WCGBaseMapRefCore<WCGOutCombatTutorialRef> outCombatTutorialMap = new WCGBaseMapRefCore<WCGOutCombatTutorialRef>( WCGGameResCore.instance,
																												WCGSOOutCombatTutorialRefSet.assetPath,
																												WCGSOOutCombatTutorialRefSet.objName );
	public	WCGBaseMapRefCore<WCGTutoriaEdgeRef> ocTutorialEdgeMap = new WCGBaseMapRefCore<WCGTutoriaEdgeRef>( WCGGameResCore.instance,
																												WCGSOOCTutorialEdgeRefSet.assetPath,
																												WCGSOOCTutorialEdgeRefSet.objName );
	public	WCGBaseMapRefCore<WCGFunctionUnlockRefObj> unlockMap = new WCGBaseMapRefCore<WCGFunctionUnlockRefObj>( WCGGameResCore.instance,
																												WCGSOFunctionUnlockRefSet.assetPath,
																												WCGSOFunctionUnlockRefSet.objName );
	public	WCGBaseMapRefCore<WCGAIRefObj> aiMap = new WCGBaseMapRefCore<WCGAIRefObj>( WCGGameResCore.instance,
																										WCGSOAIRefSet.assetPath,
																										WCGSOAIRefSet.objName );
	public	WCGBaseMapRefCore<WCGExplevelRefObj> expLevelMap = new WCGBaseMapRefCore<WCGExplevelRefObj>( WCGGameResCore.instance,
																												WCGSOExpLevelRefSet.assetPath,
																												WCGSOExpLevelRefSet.objName );
	public	WCGBaseMapRefCore<WCGPlayerNameRefObj> playerNameMap = new WCGBaseMapRefCore<WCGPlayerNameRefObj>( WCGGameResCore.instance,
																												WCGSOPlayerNameRefSet.assetPath,
																												WCGSOPlayerNameRefSet.objName );
	public	WCGBaseMapRefCore<WCGDetectorCharacterRefObj> detectorCharacterMap = new WCGBaseMapRefCore<WCGDetectorCharacterRefObj>( WCGGameResCore.instance,
																															WCGSODetectorCharacterRefSet.assetPath,
																															WCGSODetectorCharacterRefSet.objName );
	/// <summary>
	/// Built from the card-up-level set; InitGeneral reads it to hand each actor row its card-up
	/// row.
	/// </summary>
	public	WCGBaseMapRefCore<WCGCardUpTableRefObj> cardUpTableMap = new WCGBaseMapRefCore<WCGCardUpTableRefObj>( WCGGameResCore.instance,
																													WCGSOCardUpLevelRefSet.assetPath,
																													WCGSOCardUpLevelRefSet.objName );
	public	WCGBaseMapRefCore<WCGAddedRewardRefObj> addedRewardMap = new WCGBaseMapRefCore<WCGAddedRewardRefObj>( WCGGameResCore.instance,
																												WCGSOAddedRewardRefSet.assetPath,
																												WCGSOAddedRewardRefSet.objName );
																													
	public	WCGBaseMapRefCore<WCGQualifyingRobotRefObj> qualifyingRobotMap = new WCGBaseMapRefCore<WCGQualifyingRobotRefObj>( WCGGameResCore.instance,
																															WCGSOQualifyingRobotRefSet.assetPath,
																															WCGSOQualifyingRobotRefSet.objName );

	/// <summary>
	/// Same construction as the tables above, written on one line each.
	/// </summary>
	public	WCGBaseMapRefCore<WCGAchieveRefObj> achieveMap = new WCGBaseMapRefCore<WCGAchieveRefObj>( WCGGameResCore.instance, WCGSOAchieveRefSet.assetPath, WCGSOAchieveRefSet.objName );
	public	WCGBaseMapRefCore<WCGActivityRefObj> activityMap = new WCGBaseMapRefCore<WCGActivityRefObj>( WCGGameResCore.instance, WCGSOActivityRefSet.assetPath, WCGSOActivityRefSet.objName );
	public	WCGBaseMapRefCore<WCGBattleHonorRefObj> battleHonorInfoMap = new WCGBaseMapRefCore<WCGBattleHonorRefObj>( WCGGameResCore.instance, WCGSOBattleHonorRefSet.assetPath, WCGSOBattleHonorRefSet.objName );
	public	WCGBaseMapRefCore<WCGBattleTaskRefObj> battleTaskMap = new WCGBaseMapRefCore<WCGBattleTaskRefObj>( WCGGameResCore.instance, WCGSOBattleTaskRefSet.assetPath, WCGSOBattleTaskRefSet.objName );
	public	WCGBaseMapRefCore<WCGCasualRef> casualRefMap = new WCGBaseMapRefCore<WCGCasualRef>( WCGGameResCore.instance, WCGSOCasualRefSet.assetPath, WCGSOCasualRefSet.objName );
	public	WCGBaseMapRefCore<WCGCustomBattleRefObj> customBattleMap = new WCGBaseMapRefCore<WCGCustomBattleRefObj>( WCGGameResCore.instance, WCGSOCustomBattleRefSet.assetPath, WCGSOCustomBattleRefSet.objName );
	public	WCGBaseMapRefCore<WCGDrawCardRefObj> drawCardMap = new WCGBaseMapRefCore<WCGDrawCardRefObj>( WCGGameResCore.instance, WCGSODrawCardRefSet.assetPath, WCGSODrawCardRefSet.objName );
	public	WCGBaseMapRefCore<WCGDungeonDetailRefObj> dungeonDetailMap = new WCGBaseMapRefCore<WCGDungeonDetailRefObj>( WCGGameResCore.instance, WCGSODungeonDetailRefSet.assetPath, WCGSODungeonDetailRefSet.objName );
	public	WCGBaseMapRefCore<WCGEquitableArenaRefObj> equitableArenaMap = new WCGBaseMapRefCore<WCGEquitableArenaRefObj>( WCGGameResCore.instance, WCGSOEquitableArenaRefSet.assetPath, WCGSOEquitableArenaRefSet.objName );
	public	WCGBaseMapRefCore<WCGUnlockFuncRefObj> functionUnlockMap = new WCGBaseMapRefCore<WCGUnlockFuncRefObj>( WCGGameResCore.instance, WCGSOUnlockFuncRefSet.assetPath, WCGSOUnlockFuncRefSet.objName );
	public	WCGBaseMapRefCore<WCGGrowUpProgressRefObj> growUpProgressMap = new WCGBaseMapRefCore<WCGGrowUpProgressRefObj>( WCGGameResCore.instance, WCGSOGrowUpProgressRefSet.assetPath, WCGSOGrowUpProgressRefSet.objName );
	public	WCGBaseMapRefCore<WCGGuildIconRefObj> guildIconMap = new WCGBaseMapRefCore<WCGGuildIconRefObj>( WCGGameResCore.instance, WCGSOGuildIconRefSet.assetPath, WCGSOGuildIconRefSet.objName );
	public	WCGBaseMapRefCore<WCGGuildLevelRefObj> guildLevelMap = new WCGBaseMapRefCore<WCGGuildLevelRefObj>( WCGGameResCore.instance, WCGSOGuildLevelRefSet.assetPath, WCGSOGuildLevelRefSet.objName );
	public	WCGBaseMapRefCore<WCGLoadingTipRefObj> loadingTipMap = new WCGBaseMapRefCore<WCGLoadingTipRefObj>( WCGGameResCore.instance, WCGSOLoadingTipRefSet.assetPath, WCGSOLoadingTipRefSet.objName );
	public	WCGBaseMapRefCore<WCGLocalPushRefObj> localPushMap = new WCGBaseMapRefCore<WCGLocalPushRefObj>( WCGGameResCore.instance, WCGSOLocalPushRefSet.assetPath, WCGSOLocalPushRefSet.objName );
	public	WCGBaseMapRefCore<WCGMatchOpenInfoRefObj> matchBaseInfoMap = new WCGBaseMapRefCore<WCGMatchOpenInfoRefObj>( WCGGameResCore.instance, WCGSOMatchOpenInfoRefSet.assetPath, WCGSOMatchOpenInfoRefSet.objName );
	public	WCGBaseMapRefCore<WCGNationalIconRefObj> nationalIconMap = new WCGBaseMapRefCore<WCGNationalIconRefObj>( WCGGameResCore.instance, WCGSONationalIconRefSet.assetPath, WCGSONationalIconRefSet.objName );
	public	WCGBaseMapRefCore<WCGQuickMessageRefObj> quickMessageMap = new WCGBaseMapRefCore<WCGQuickMessageRefObj>( WCGGameResCore.instance, WCGSOQuickMessageRefSet.assetPath, WCGSOQuickMessageRefSet.objName );
	public	WCGBaseMapRefCore<WCGRemoteEffectRefObj> remoteEffectMap = new WCGBaseMapRefCore<WCGRemoteEffectRefObj>( WCGGameResCore.instance, WCGSORemoteEffectRefSet.assetPath, WCGSORemoteEffectRefSet.objName );
	public	WCGBaseMapRefCore<WCGServerGoodsRefObj> serverGoodsMap = new WCGBaseMapRefCore<WCGServerGoodsRefObj>( WCGGameResCore.instance, WCGSOServerGoodsRefSet.assetPath, WCGSOServerGoodsRefSet.objName );
	public	WCGBaseMapRefCore<WCGShopGridRefObj> shopGridMap = new WCGBaseMapRefCore<WCGShopGridRefObj>( WCGGameResCore.instance, WCGSOShopGridRefSet.assetPath, WCGSOShopGridRefSet.objName );
	public	WCGBaseMapRefCore<WCGSPTypeRefObj> spTypeMap = new WCGBaseMapRefCore<WCGSPTypeRefObj>( WCGGameResCore.instance, WCGSOSPTypeRefSet.assetPath, WCGSOSPTypeRefSet.objName );
	public	WCGBaseMapRefCore<WCGStartUpAdRefObj> startUpAdMap = new WCGBaseMapRefCore<WCGStartUpAdRefObj>( WCGGameResCore.instance, WCGSOStartUpAdRefSet.assetPath, WCGSOStartUpAdRefSet.objName );
	public	WCGBaseMapRefCore<WCGSummonRefObj> summonInfoMap = new WCGBaseMapRefCore<WCGSummonRefObj>( WCGGameResCore.instance, WCGSOSummonRefSet.assetPath, WCGSOSummonRefSet.objName );
	public	WCGBaseMapRefCore<WCGTaskRefObj> taskMap = new WCGBaseMapRefCore<WCGTaskRefObj>( WCGGameResCore.instance, WCGSOTaskRefSet.assetPath, WCGSOTaskRefSet.objName );
	public	WCGBaseMapRefCore<WCGTaskActiveBoxRefObj> activityBoxMap = new WCGBaseMapRefCore<WCGTaskActiveBoxRefObj>( WCGGameResCore.instance, WCGSOTaskActiveBoxRefSet.assetPath, WCGSOTaskActiveBoxRefSet.objName );
	public	WCGBaseMapRefCore<WCGTeamConfigRefObj> teamConfigMap = new WCGBaseMapRefCore<WCGTeamConfigRefObj>( WCGGameResCore.instance, WCGSOTeamConfigRefSet.assetPath, WCGSOTeamConfigRefSet.objName );

	// Whole tables in load order, for users that walk every row.
	public	List<WCGLoadingTipRefObj> loadingTipRefList { get { return loadingTipMap.refList; } }
	public	List<WCGGradesRefObj> gradesRefList { get { return gradesMap.refList; } }
	public	List<WCGTaskActiveBoxRefObj> activityBoxRefList { get { return activityBoxMap.refList; } }
	public	List<WCGNationalIconRefObj> nationalIconList { get { return nationalIconMap.refList; } }
	public	List<WCGGuildIconRefObj> guildIconList { get { return guildIconMap.refList; } }
	public	List<WCGTeamConfigRefObj> teamConfigList { get { return teamConfigMap.refList; } }
	public	List<WCGGrowUpProgressRefObj> groupUpProgressList { get { return growUpProgressMap.refList; } }
	public	List<WCGQuickMessageRefObj> allMessageList { get { return quickMessageMap.refList; } }
	public	List<WCGRaceRefObj> raceList { get { return raceMap.refList; } }
	public	List<WCGCustomBattleRefObj> customBattleList { get { return customBattleMap.refList; } }
	public	List<WCGDungeonRefObj> dungeonRefList { get { return dungeonMap.refList; } }


	/// <summary>
	/// Tables whose init InitAllRefCore starts, in this order. Its Count is also the number of
	/// completions the step counter is told to expect.
	/// </summary>
	List<_IWCGInitRefObj> _m_lLoadList = new List<_IWCGInitRefObj>();

	/// <summary>
	/// Queues the tables for loading. A new table field must also be added here, or InitAllRefCore
	/// never calls its init and it is not counted toward completion.
	/// </summary>
	public WCGRefCoreMgr()
	{
		_m_lLoadList.Add( actorMap );
		_m_lLoadList.Add( raceMap );
		_m_lLoadList.Add( skillMap );
		_m_lLoadList.Add( buffMap );
		_m_lLoadList.Add( effectMap );
		_m_lLoadList.Add( posEffectMap );
		_m_lLoadList.Add( mapMap );
		_m_lLoadList.Add( bulletMap );
		_m_lLoadList.Add( sfxMap );
		_m_lLoadList.Add( generalMap );
		_m_lLoadList.Add( propertyMap );
		_m_lLoadList.Add( battleResMap );
		_m_lLoadList.Add( attackTypeMap );
		_m_lLoadList.Add( defenceTypeMap );
		_m_lLoadList.Add( dungeonMap );
		_m_lLoadList.Add( fastChatMap );
		_m_lLoadList.Add( teamPropertyMap );
		_m_lLoadList.Add( audioMap );
		_m_lLoadList.Add( hitAudioMap );
		_m_lLoadList.Add( teamSkillMap );
		_m_lLoadList.Add( priceMap );
		_m_lLoadList.Add( actorQualityMap );
		_m_lLoadList.Add( playerIconMap );
		_m_lLoadList.Add( shopMap );
		_m_lLoadList.Add( shopRandomMap );
		_m_lLoadList.Add( shopStoreMap );
		_m_lLoadList.Add( shopGoodsMap );
		_m_lLoadList.Add( uniformMap );
		_m_lLoadList.Add( itemMap );
		_m_lLoadList.Add( gradesMap );
		_m_lLoadList.Add( rankingMap );
		_m_lLoadList.Add( outCombatTutorialMap );
		_m_lLoadList.Add( ocTutorialEdgeMap );
		_m_lLoadList.Add( unlockMap );
		_m_lLoadList.Add( pveChaperMap );
		_m_lLoadList.Add( pveLevelMap );
		_m_lLoadList.Add( rewardMap );
		_m_lLoadList.Add( aiMap );
		_m_lLoadList.Add( expLevelMap );
		_m_lLoadList.Add( playerNameMap );
		_m_lLoadList.Add( detectorCharacterMap );
		_m_lLoadList.Add( cardUpTableMap );
		_m_lLoadList.Add( achieveMap );
		_m_lLoadList.Add( activityMap );
		_m_lLoadList.Add( battleHonorInfoMap );
		_m_lLoadList.Add( battleTaskMap );
		_m_lLoadList.Add( casualRefMap );
		_m_lLoadList.Add( customBattleMap );
		_m_lLoadList.Add( drawCardMap );
		_m_lLoadList.Add( dungeonDetailMap );
		_m_lLoadList.Add( equitableArenaMap );
		_m_lLoadList.Add( functionUnlockMap );
		_m_lLoadList.Add( growUpProgressMap );
		_m_lLoadList.Add( guildIconMap );
		_m_lLoadList.Add( guildLevelMap );
		_m_lLoadList.Add( loadingTipMap );
		_m_lLoadList.Add( localPushMap );
		_m_lLoadList.Add( matchBaseInfoMap );
		_m_lLoadList.Add( nationalIconMap );
		_m_lLoadList.Add( quickMessageMap );
		_m_lLoadList.Add( remoteEffectMap );
		_m_lLoadList.Add( serverGoodsMap );
		_m_lLoadList.Add( shopGridMap );
		_m_lLoadList.Add( spTypeMap );
		_m_lLoadList.Add( startUpAdMap );
		_m_lLoadList.Add( summonInfoMap );
		_m_lLoadList.Add( taskMap );
		_m_lLoadList.Add( activityBoxMap );
		_m_lLoadList.Add( teamConfigMap );
	}

	/// <summary>
	/// Starts loading every queued table and arranges for InitGeneral and then _completeCall to be
	/// registered on one step counter. Each table reports back through the counter's
	/// addDoneStepCount rather than through its own callback.
	/// </summary>
	public void InitAllRefCore( Action _completeCall )
	{
		ALStepCounter stC = new ALStepCounter();
		int count = _m_lLoadList.Count;

		// With nothing queued no step could ever complete, so the caller is released at once.
		// InitGeneral is skipped on this path and general stays null.
		if( count == 0 )
		{
			_completeCall();
			return;
		}
		
		// The total equals the queue size, 69 as the constructor fills it, so 69 addDoneStepCount
		// calls make up a full load.
		stC.chgTotalStepCount( count );
		// InitGeneral is registered before _completeCall, so cross-table setup is handed to the
		// counter ahead of the caller's continuation.
		stC.regAllDoneDelegate( InitGeneral );
		stC.regAllDoneDelegate( _completeCall );

		// The loop does not wait between inits. Any work that needs rows from several tables is
		// therefore kept in InitGeneral instead of in a single table's init.
		for( int i = 0; i < count; i++ )
		{
			_m_lLoadList[i].init( stC.addDoneStepCount );
		}
	}

	/// <summary>
	/// Runs as the counter's all-done delegate. It reads generalMap, actorMap and cardUpTableMap,
	/// so it relies on all of them having loaded.
	/// </summary>
	private void InitGeneral()
	{
		general = generalMap.getRef( 1000 );

		// The hit-audio manager and the PVE pre-init are started only after general has been
		// resolved.
		WCGHitAudioMgr.instance.init();

		WCGSingleton<WCGPVEInfoMgr>.instance.preInit();

		// Walks every actor row, skipping null rows, and gives each one the card-up row whose key
		// is that actor's card_up_id.
		actorMap.dealAllRef( delegate(WCGActorRefObj _actorRef)
			{
				if( _actorRef == null )
				{
					return;
				}

				_actorRef.initData( cardUpTableMap.getRef( _actorRef.card_up_id ) );
			});

		// The character-determine manager is initialised last, after every actor row has received
		// its card-up data.
		WCGSingleton<WCGCharacterDetermineMgr>.instance.init();
	}

	//获取敌方种族角色
	public List<WCGActorRefObj> getBattleRaceActors( long _raceId, EWCGActorUnitType _unitType )
	{
		// Filters all actor rows. An actor is kept only if its race equals _raceId, is_battle is
		// true and actor_unit_type equals _unitType. For example, an actor of the right race that
		// can battle but has another unit type is removed. The result is empty when no row passes.
		List<WCGActorRefObj> list = actorMap.getAllRefList();

		list.RemoveAll( delegate(WCGActorRefObj actor)
			{
				return actor.raceId != _raceId || actor.is_battle == false || actor.actor_unit_type != _unitType;
			});

		return list;
	}

	//获取敌方职业角色
	public List<WCGActorRefObj> getBattleRaceActors( long _raceId, EWCGActorType _actorType )
	{
		// Same filter as the overload above, except the third test compares actor_type instead of
		// actor_unit_type.
		List<WCGActorRefObj> list = actorMap.getAllRefList();

		list.RemoveAll( delegate(WCGActorRefObj actor)
			{
				return actor.raceId != _raceId || actor.is_battle == false || actor.actor_type != _actorType;
			});

		return list;
	}
	
	// 获取道具 （匹配 类型 ， 子ID）
	public WCGSOUniformRefObj getUniformRef(EWCGItemType _itemType , long _subId)
	{
		// Returns the first row whose type and sub_id both match. List.Find gives null when no row
		// matches.
		List<WCGSOUniformRefObj> list = uniformMap.getAllRefList();
		return list.Find(delegate(WCGSOUniformRefObj item) {
			return item.type == _itemType && item.sub_id == _subId;
		});
	}

	// 获取道具
	public WCGSOUniformRefObj getUniformRef( EWCGItemType _itemType , EWCGCurrency _currencyType )
	{
		// The currency enum's numeric value is used as the sub id. A currency member whose value
		// is 2 looks for sub_id 2 under the given item type.
		return getUniformRef( _itemType , (long)_currencyType );
	}


	// 获取最大角色等级
	public int getPlayerLevelMax()
	{
		// Scans the experience-level table for its highest level. Levels 1, 5 and 3 give 5, and an
		// empty table gives 0.
		int max = 0;
		List<WCGExplevelRefObj> list = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getAllRefList();
		for (int i = 0 ; i < list.Count ; ++i)
		{
			if (list[i].level > max)
				max = list[i].level;
		}
		return max;
	}
	
	// 传奇品质ID
	public long getLegendGradeId()
	{
		// The grade with the highest id is treated as the legend grade. Ids 1, 2, 3 and 4 give 4,
		// and an empty table gives 0.
		long max = 0;
		List<WCGGradesRefObj> list = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getAllRefList();
		for (int i = 0 ; i < list.Count ; ++i)
		{
			if (list[i].id > max)
				max = list[i].id;
		}
		return max;
	}
	
	// 当前品质是否是传奇
	public bool isLegendGrade(long _gradeId)
	{
		// Rescans the grades table on every call. With an empty table, a grade id of 0 counts as
		// legend.
		return _gradeId == getLegendGradeId();
	}
	
	// 通过名次获取名次表
	public WCGRankingRefObj getRankRefByRank(int _rank)
	{
		// Each ranking row covers an inclusive range from ranking to max_ranking, and the first
		// row containing _rank wins. With rows 1–10 and 11–50, rank 10 maps to the first row and
		// rank 11 to the second.
		WCGRankingRefObj rankingRef = null;
		for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.rankingMap.getAllRefList().Count; ++i)
		{
			rankingRef = WCGSingleton<WCGRefCoreMgr>.instance.rankingMap.getAllRefList()[i];
			// Null rows are skipped rather than ending the search.
			if (rankingRef == null) continue;

			if (_rank >= rankingRef.ranking && _rank <= rankingRef.max_ranking)
			{
				return rankingRef;
			}
		}
		// Reached when _rank lies outside every row's range, such as 0 when the first row starts
		// at 1.
		return null;		
	}

}
