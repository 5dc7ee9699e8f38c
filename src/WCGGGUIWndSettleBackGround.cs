/*
 * Fills the settlement background window each time it is shown. It reads the battle result info
 * for both camps' scores and turns on the victory, fail or draw marker to match the self team's
 * state. The window is one shared instance on the normal layer, loaded through the game resource
 * core; its init, hide, reset and discard steps add nothing of their own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSettleBackGround : _AWCGGGUIBasicWnd<WCGGGUIMonoSettleBackGround>
{

    /// <summary>
    /// The instance is created eagerly; the getter rebuilds it only if the field has become null.
    /// </summary>
    private static WCGGGUIWndSettleBackGround _g_instance = new WCGGGUIWndSettleBackGround();
    public static WCGGGUIWndSettleBackGround instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndSettleBackGround();
            }
            return _g_instance;
        }
    }

    protected WCGGGUIWndSettleBackGround() : base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoSettleBackGround.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoSettleBackGround.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        _refreshWidow();
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        
    }

    protected override void _onDiscard()
    {
        
    }

    protected override void _onWndInitDone()
    {
        
    }

    private void _refreshWidow()
    {
        if (null == wnd)
        {
            return;
        }

        WCGBattleResultInfo _info = WCGSingleton<BattleResultMgr>.instance.BattleResultInfo;
        // Without result info nothing is updated, so the scores and markers keep their previous
        // values.
        if (null == _info)
        {
            return;
        }

        if (null == wnd)
        {
            return;
        }

        if (null != _info.selfCamp)
        {
            ALUGUICommon.setLabelTxt(wnd.txtScoreSelf, _info.selfCamp.score);
        }
        if (null != _info.enemyCamp)
        {
            ALUGUICommon.setLabelTxt(wnd.txtScoreEnemy, _info.enemyCamp.score);
        }

        WCGBattleTeam _team = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (null != _team)
        {
            // Each marker matches one state, so at most one is on; a state other than these three
            // turns all of them off.
            ALUGUICommon.setGameObjEnable(wnd.victory, EWCGTeamState.WIN == _team.TeamState);
            ALUGUICommon.setGameObjEnable(wnd.fail, EWCGTeamState.LOSE == _team.TeamState);
            ALUGUICommon.setGameObjEnable(wnd.draw, EWCGTeamState.DRAW == _team.TeamState);
        }
    }
}
