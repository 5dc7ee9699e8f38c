/*
 * Singleton background for the battle result. It shows both camps' scores and one of the victory,
 * fail or draw marks, based on the local team's state. refreshWidow does nothing until the window
 * has loaded, or when the result is null.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndResultBackGround : _ATALBasicUIWnd<WCGGGUIMonoResultBackGroud>
{

    /// <summary>
    /// The constructor overwrites the static instance, so instance returns the most recently built
    /// window.
    /// </summary>
    public WCGGGUIWndResultBackGround() : base(EALUIWndLayer.ADDITION)
    {
        _g_instance = this;
    }

    private static WCGGGUIWndResultBackGround _g_instance = null;

    public static WCGGGUIWndResultBackGround instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndResultBackGround();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoResultBackGroud.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoResultBackGroud.objName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset() { }
    protected override void _onDiscard() { }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    public void refreshWidow(WCGBattleResult _battleResult)
    {
        if(wnd == null)
        {
            return;
        }

        if(_battleResult == null)
        {
            return;
        }

        if (null == wnd)
        {
            return;
        }


        // A missing camp leaves its score label unchanged.
        if (_battleResult.selfCamp != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtScoreSelf,
                _battleResult.selfCamp.score);
        }

        if (_battleResult.enemyCamp != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtScoreEnemy,
                _battleResult.enemyCamp.score);
        }

        // The outcome comes from the stage battle's own team, not from the result object.
        WCGBattleTeam _team = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (_team != null)
        {
            // WIN, LOSE and DRAW each enable exactly one mark; any other state hides all three.
            ALUGUICommon.setGameObjEnable(wnd.victory, _team.TeamState == EWCGTeamState.WIN);
            ALUGUICommon.setGameObjEnable(wnd.fail, _team.TeamState == EWCGTeamState.LOSE);
            ALUGUICommon.setGameObjEnable(wnd.draw, _team.TeamState == EWCGTeamState.DRAW);
        }
    }

}
