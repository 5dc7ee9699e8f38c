/*
 * Four battle-side tutorial effect dealers that act through the current battle stage or the PVE
 * manager. One shows or hides a window, one commits a PVE battle result and requests the next
 * level, one enters a dungeon directly, and one revives a hero.
 */
using UnityEngine;


public class chgWndViewShowWithType : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.CHG_UI_EXPLICIT;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectChgWndViewWithType chgWndVWT = _effectInfo as WCGTutorialEffectChgWndViewWithType;
        
        // The window type and show flag go straight to the battle manager of the current battle
        // stage instance.
        _AWCGGStageBattle.instance.BattleMgr.setWndState(chgWndVWT.WndType, chgWndVWT.Show);
    }
}

public class BattleDoneAndEnterPve : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.BATTLE_DONE_ENTER;
        }
    }
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectBattleDoneAndEnterPve effectInfo = _effectInfo as WCGTutorialEffectBattleDoneAndEnterPve;
        // The result starts as LOSE and becomes WIN only when battleSuc is true.
        EWCGTeamState battleResult = EWCGTeamState.LOSE;
        if (effectInfo.battleSuc)
        {
            battleResult = EWCGTeamState.WIN;
        }
        // The battle process time is cast to int. The commit runs before sendLevelReq, so the
        // result request goes out first.
        WCGSingleton<WCGPVEInfoMgr>.instance.commitPVEBattle((int)battleResult, (int)(_AWCGGStageBattle.instance.BattleMgr.battleProcessTime));
        
        WCGSingleton<WCGPVEInfoMgr>.instance.sendLevelReq(effectInfo.pveId);
    }
}

public class TutorialEffEnterDungeon : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ENTER_DUNGEON;
        }
    }
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectEnterDungeon effectInfo = _effectInfo as WCGTutorialEffectEnterDungeon;
        // The dungeon ID is passed on without a check.
        WCGSingleton<WCGPVEInfoMgr>.instance.directEnterDungeon(effectInfo.dungeonId);
        
    }
}

public class TutorialEffReliveHero : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.RELIVE_HERO;
        }
    }
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectReliveHero effectInfo = _effectInfo as WCGTutorialEffectReliveHero;
        WCGBattleTeam battleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(effectInfo.GroupID);
        // An unknown group ID ends the effect before any revive.
        if (null == battleTeam)
        {
            return;
        }

        // The hero info is looked up by HeroID in that team's hero manager and passed along with
        // the team.
        WCGSingleton<WCGBattleInteract>.instance.ReliveHeroNow(battleTeam.heroMgr.getActorHeroInfo(effectInfo.HeroID), battleTeam);
    }
}
