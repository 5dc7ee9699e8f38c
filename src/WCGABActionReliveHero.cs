/*
 * Revives at most one dead hero per call: the first hero in the team's hero manager whose state is
 * DEATH. It fails when no hero is dead, and read takes no parameters.
 */
using UnityEngine;

public class WCGABActionReliveHero : _AWCGBasicABAction
{
    #region implements from _AWCGBasicABAction

    public override EWCGABActionType actionType
    {
        get { return EWCGABActionType.RELIVE_HERO; }
    }

    public override EWCGABActionRes dealAction(WCGAutoBattle _ab)
    {
        for (int i = 0; i < _ab.Team.heroMgr.Count; ++i)
        {
            // Heroes are scanned by index, so the lowest-indexed dead hero is revived first.
            if (_ab.Team.heroMgr[i].heroState == EWCGHeroState.DEATH)
            {
                WCGSingleton<WCGBattleInteract>.instance.ReliveHero(_ab.Team.heroMgr[i], _ab.Team);
                return EWCGABActionRes.DONE_SUC;
            }
        }
        return EWCGABActionRes.FAIL;
    }

    #endregion

    public static WCGABActionReliveHero read(string _infoStr)
    {
        WCGABActionReliveHero op = new WCGABActionReliveHero();

        return op;
    }
}
