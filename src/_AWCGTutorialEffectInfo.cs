/*
 * Base for tutorial effect descriptions. Each subclass reports its type through effectType, and
 * readEffectInfo maps an enum value and its parameter text to the parser of the matching subclass.
 * WCGTutorialEffectSerializeInfo calls readEffectInfo lazily, the first time its effectInfo is
 * read. A null returned here becomes an exception there, so each enum member used in tutorial data
 * needs a branch in this chain.
 */
using UnityEngine;
using System;

[System.Serializable]
public abstract class _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Abstract and get-only: each concrete effect returns its own fixed type, while readEffectInfo
    /// picks the class from the enum value passed in, not from this property.
    /// </summary>
    public abstract EWCGTutorialEffectType effectType { get; }

    /// <summary>
    /// Tests the value against 64 members in turn and returns at the first match. It passes the
    /// parameter text unchanged to that class's static readVariable and hands back whatever that
    /// returns, null included. A member tested near the end, such as SWITCH_SHOP_TAB, costs every
    /// earlier comparison first; order does not change results as long as each branch tests a
    /// distinct value.
    /// </summary>
    public static _AWCGTutorialEffectInfo readEffectInfo(EWCGTutorialEffectType _effectType, string _infoStr)
    {
        if (EWCGTutorialEffectType.PLAY_MUSIC == _effectType)
        {
            return WCGTutorialEffectPlayMusic.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY == _effectType)
        {
            // SWITCH_FOCUS_IMMEDIATELY goes to WCGTutorialEffectMoveFocusImmediately; the enum and
            // class names differ, so search by the enum member when tracing a type.
            return WCGTutorialEffectMoveFocusImmediately.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.MOVE_FOCUS == _effectType)
        {
            // MOVE_FOCUS and the later MOVE_FOCUS_TO_HERO, MOVE_FOCUS_TO_OPERATION_BAR and
            // MOVE_FOCUS_TO_SHARE_OPERATION_BAR each have a separate class and parser.
            return WCGTutorialEffectMoveFocus.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SPECIAL == _effectType)
        {
            return WCGTutorialEffectSpecial.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PUT_HERO == _effectType)
        {
            // The PUT_ members run through five separate classes, so a combined member such as
            // PUT_ACTOR_BUILDING is not read by combining the PUT_ACTOR and PUT_BUILDING parsers.
            return WCGTutorialEffectPutHero.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PUT_ACTOR == _effectType)
        {
            return WCGTutorialEffectPutActor.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PUT_BUILDING == _effectType)
        {
            return WCGTutorialEffectPutBuilding.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PUT_ACTOR_BUILDING == _effectType)
        {
            return WCGTutorialEffectPutActorBuilding.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PUT_HERO_BUILDING == _effectType)
        {
            return WCGTutorialEffectPutHeroBuilding.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.USE_TEAM_SKILL == _effectType)
        {
            return WCGTutorialEffectUseTeamSkill.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.USE_HERO_SKILL == _effectType)
        {
            return WCGTutorialEffectUseHeroSkill.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.BEGIN_DRAG == _effectType)
        {
            // BEGIN_DRAG, ON_DRAG, DRAG_FAILURE and DRAG_SUCCESS map one to one onto classes with
            // matching names.
            return WCGTutorialEffectBeginDrag.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ON_DRAG == _effectType)
        {
            return WCGTutorialEffectOnDrag.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.DRAG_FAILURE == _effectType)
        {
            return WCGTutorialEffectDragFailure.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.DRAG_SUCCESS == _effectType)
        {
            return WCGTutorialEffectDragSuccess.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.LOCK_PLAYER_OPERATION == _effectType)
        {
            // LOCK_PLAYER_OPERATION and UNLOCK_PLAYER_OPERATION are separate members, and
            // WCGTutorialEffectLockPlayerOperation and WCGTutorialEffectUnLockPlayerOperation each
            // parse their own text.
            return WCGTutorialEffectLockPlayerOperation.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.UNLOCK_PLAYER_OPERATION == _effectType)
        {
            return WCGTutorialEffectUnLockPlayerOperation.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.MOVE_FOCUS_TO_HERO == _effectType)
        {
            return WCGTutorialEffectMoveFocusToHero.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PERFORM_OPERATION == _effectType)
        {
            return WCGTutorialEffectPerformOperation.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PERFORM_SHARD_OPERATION == _effectType)
        {
            // PERFORM_SHARD_OPERATION is read by WCGTutorialEffectPerformShareOperation; the enum
            // says SHARD where the class says Share.
            return WCGTutorialEffectPerformShareOperation.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.PRODUCE_ACTOR == _effectType)
        {
            return WCGTutorialEffectProduceActor.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SET_TUTORIAL_DONE == _effectType)
        {
            // For an entry that came from readEffectList, the text each branch receives is
            // whatever followed the first ':' in that entry, or null when there was none.
            return WCGTutorialEffectSetTutorialDone.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SWITCH_STAGE_SCENE == _effectType)
        {
            // SWITCH_STAGE_SCENE is read by WCGTutorialEffectSetTutorialSwitch and
            // SWITCH_STAGE_TEAM_SCENE by WCGTutorialEffectTutorialSwitchTeam, names that do not
            // follow the enum's.
            return WCGTutorialEffectSetTutorialSwitch.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SWITCH_STAGE_TEAM_SCENE == _effectType)
        {
            return WCGTutorialEffectTutorialSwitchTeam.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ENTER_PVE_LEVEL == _effectType)
        {
            return WCGTutorialEffectEnterLevel.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.USE_CARD == _effectType)
        {
            // USE_CARD, ENTER_CUSTOM_READY, ENTER_CUSTOM_ROOM and BATTLE_TEAM_ADD_CARD go to
            // classes carrying an extra Tutorial word after WCGTutorialEffect.
            return WCGTutorialEffectTutorialUseCard.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ENTER_CUSTOM_READY == _effectType)
        {
            return WCGTutorialEffectTutorialEnterCustomReady.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ADD_CUSTOM_ROBOT == _effectType)
        {
            // ADD_CUSTOM_ROBOT is read by WCGTutorialEffectTutorialAddCustomBobot, spelled as it
            // stands.
            return WCGTutorialEffectTutorialAddCustomBobot.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ENTER_CUSTOM_ROOM == _effectType)
        {
            return WCGTutorialEffectTutorialEnterCustomRoom.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.MOVE_FOCUS_TO_OPERATION_BAR == _effectType)
        {
            return WCGTutorialEffectMoveFocusToOperationBar.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.MOVE_FOCUS_TO_SHARE_OPERATION_BAR == _effectType)
        {
            return WCGTutorialEffectMoveFocusToShareOperationBar.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SET_TRIGGER_WITH_ACTOR == _effectType)
        {
            return WCGTutorialEffectSetTriggerWithActor.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.BATTLE_TEAM_ADD_CARD == _effectType)
        {
            return WCGTutorialEffectTutorialTeamAddCard.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.BATTLE_DONE_ENTER == _effectType)
        {
            // BATTLE_DONE_ENTER maps to WCGTutorialEffectBattleDoneAndEnterPve, and
            // CHG_UI_EXPLICIT below maps to WCGTutorialEffectChgWndViewWithType.
            return WCGTutorialEffectBattleDoneAndEnterPve.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.ENTER_DUNGEON == _effectType)
        {
            return WCGTutorialEffectEnterDungeon.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.BEGIN_DRAG_SCREEN == _effectType)
        {
            return WCGTutorialEffectBeginDragScreen.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.BEGIN_FIGHT_EQUIT_ARENA == _effectType)
        {
            return WCGTutorialEffectTutorialBeginFightEquitArena.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.CHG_UI_EXPLICIT == _effectType)
        {
            return WCGTutorialEffectChgWndViewWithType.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.CLICK_ARMS_UI == _effectType)
        {
            return WCGTutorialEffectClickArmsUI.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.CLICK_BUILDING_UI == _effectType)
        {
            return WCGTutorialEffectClickBuildingUI.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.CLICK_HERO_UI == _effectType)
        {
            return WCGTutorialEffectClickHeroUI.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.CONFIRM_BUY_GOODS == _effectType)
        {
            return WCGTutorialEffectTutorialConfirmBuyGoods.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_BUY_GIFT == _effectType)
        {
            // From C_BUY_GIFT through C_USE_R_EFF, the members carry a C_ prefix that their class
            // names do not: for example, C_D_TASK_GO maps to WCGTutorialEffectTaskGoTo and
            // C_GET_ACT_REW to WCGTutorialEffectClientGetActRewardEffect.
            return WCGTutorialEffectClientBuyGift.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_CUSTOM_ROOM_SELECT_DUNGEON == _effectType)
        {
            return WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_D_TASK_GO == _effectType)
        {
            return WCGTutorialEffectTaskGoTo.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_D_TASK_RECEIVE == _effectType)
        {
            return WCGTutorialEffectDailyTaskReceive.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_GET_ACT_REW == _effectType)
        {
            return WCGTutorialEffectClientGetActRewardEffect.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_OPEN_CARD_INFO == _effectType)
        {
            return WCGTutorialEffectOpenCardInfo.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_OPEN_CARD_SKILL_TIP == _effectType)
        {
            return WCGTutorialEffectOpenCardSkillTip.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_OPEN_RESTRAIN_ATTACK == _effectType)
        {
            return WCGTutorialEffectOpenRestrainAttack.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_OPEN_SUMMON_BOOK == _effectType)
        {
            return WCGTutorialEffectOpenSummonBook.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_RECEIVE_SUMMON_REWARD == _effectType)
        {
            return WCGTutorialEffectReceiveSummonBookReward.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_START_SUMMON_BOOK == _effectType)
        {
            return WCGTutorialEffectStartSummonBook.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.C_USE_R_EFF == _effectType)
        {
            return WCGTutorialEffectClientUseRemoteEffect.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.DEAG_SCREEN_END == _effectType)
        {
            // DEAG_SCREEN_END is read by WCGTutorialEffectDragScreenEnd; it, DRAG_SCREEN and the
            // earlier BEGIN_DRAG_SCREEN are three distinct members with three parsers.
            return WCGTutorialEffectDragScreenEnd.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.DRAG_SCREEN == _effectType)
        {
            return WCGTutorialEffectDragScreen.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.OPEN_EQUIT_TYPE_DETAIL == _effectType)
        {
            // OPEN_EQUIT_TYPE_DETAIL goes to WCGTutorialEffectTutorialOpenEquitArenaTypeDetail,
            // whose name adds Arena; the OPEN_ members after it follow the same Tutorial-prefixed
            // pattern.
            return WCGTutorialEffectTutorialOpenEquitArenaTypeDetail.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.OPEN_MATCHING == _effectType)
        {
            return WCGTutorialEffectTutorialOpenMatching.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.OPEN_MATCH_SUCCEED_CASUAL == _effectType)
        {
            return WCGTutorialEffectTutorialOpenMatchSucceedCasual.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.OPEN_SUMMON_GOODS_BUY == _effectType)
        {
            return WCGTutorialEffectTutorialOpenSummonGoodsBuy.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.OPEN_TEAM_MEMBER == _effectType)
        {
            return WCGTutorialEffectTutorialOpenTeamMember.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.RELIVE_HERO == _effectType)
        {
            // RELIVE_HERO maps to WCGTutorialEffectReliveHero; other hero members in the chain,
            // such as PUT_HERO and USE_HERO_SKILL, have their own parsers.
            return WCGTutorialEffectReliveHero.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SCALE_CAMERA == _effectType)
        {
            // SCALE_CAMERA maps to WCGTutorialEffectSetScaleCamera, and SWITCH_SHOP_TAB below is
            // the last member tested.
            return WCGTutorialEffectSetScaleCamera.readVariable(_infoStr);
        }
        else if (EWCGTutorialEffectType.SWITCH_SHOP_TAB == _effectType)
        {
            return WCGTutorialEffectTutorialSwitchShopTab.readVariable(_infoStr);
        }

        // Reached for any value that no branch tests. Adding a member to EWCGTutorialEffectType
        // without a branch here makes its effects fail to load, because effectInfo throws on this
        // null.
        return null;
    }
}
