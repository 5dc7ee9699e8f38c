/*
 * Manages the in-battle task window as one shared instance on the normal layer, loaded from the
 * battle task mono asset through the game resource core. When its view finishes initializing, it
 * wraps the task panel, wires the show/hide toggle and applies the current detail flag. Showing,
 * resetting and discarding the window pass on to the panel. refreshViewWithWndType shows or hides
 * the window to follow whether the battle manager allows the battle task window.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleTask : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleTask>
{
    /// <summary>
    /// The instance is created eagerly; the getter rebuilds it only if the field has become null.
    /// </summary>
    private static WCGGGUIWndBattleTask _g_instance = new WCGGGUIWndBattleTask();
    public static WCGGGUIWndBattleTask instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndBattleTask();
            }
            return _g_instance;
        }
    }

    //--------------------------------------

    private WCGGGUIWndBattleTaskPanl _m_wBattleTaskPanl;
    /// <summary>
    /// False by default, so the first init shows the hide-state objects. Nothing resets the field,
    /// so the choice survives hiding and showing the window.
    /// </summary>
    private bool _m_bShowDetail;
    //---------------------------------

    protected WCGGGUIWndBattleTask() : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get 
        {
            return WCGGGUIMonoBattleTask.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get 
        {
            return WCGGGUIMonoBattleTask.objName;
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
        if(null == wnd)
        {
            return;
        }

        if(null != _m_wBattleTaskPanl)
        {
            _m_wBattleTaskPanl.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if(null != _m_wBattleTaskPanl)
        {
            _m_wBattleTaskPanl.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if(null != _m_wBattleTaskPanl)
        {
            _m_wBattleTaskPanl.discard();
        }
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        if (null != wnd.battle_task_panel)
        {
            _m_wBattleTaskPanl = new WCGGGUIWndBattleTaskPanl(wnd.battle_task_panel);
        }
        ALUGUICommon.combineBtnClick(wnd.showHideBtn, _onShowHideBtnClick);
        //-------other---------
        _chgViewShow(_m_bShowDetail);
    }

    private void _chgViewShow(bool _show)
    {
        if (null == wnd)
        {
            return;
        }
        // The two object lists are always set opposite to each other.
        ALUGUICommon.setGameObjEnable(wnd.showStateGoList,_show);
        ALUGUICommon.setGameObjEnable(wnd.hideStateGoList, !_show);
    }

    private void _onShowHideBtnClick(GameObject _go) 
    {
        _m_bShowDetail = !_m_bShowDetail;
        _chgViewShow(_m_bShowDetail);
    }

    public void refreshViewWithWndType()
    {
        // showWnd or hideWnd is called only when visibility actually has to change, so repeated
        // calls do nothing.
        if (_AWCGGStageBattle.instance.BattleMgr.judgeWndEnable(EWCGWndType.BATTLE_TASK)
            &&
            !isShow)
        {
            showWnd();
        }
        else if (!_AWCGGStageBattle.instance.BattleMgr.judgeWndEnable(EWCGWndType.BATTLE_TASK)
            &&
            isShow)
        {
            hideWnd();
        }
    }
}
