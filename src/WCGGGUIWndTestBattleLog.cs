/*
 * Shows test-battle log lines in a grid window, one shared instance on the ADDITION layer. At init
 * it creates the grid and gives it the manager's getBattleLog as the text source for each index.
 * It also subscribes the grid's setItemCount to the manager's count-change event, so count changes
 * resize the grid. On show the count is read from the current log list. The clear button asks the
 * manager to clear the log, and discard removes the subscription before discarding the grid.
 */
using System;
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;

public class WCGGGUIWndTestBattleLog : _ATALBasicUIWnd<WCGGGUIMonoTestBattleLog>
{
    #region 相关逻辑
    private static WCGGGUIWndTestBattleLog _g_instance = new WCGGGUIWndTestBattleLog();
    private WCGGGUIWndTestBattleTextGridListCache _m_wTestBattleTextGrid;
    #endregion
    protected WCGGGUIWndTestBattleLog()
        : base(EALUIWndLayer.ADDITION)
    {
        
    }

    public static WCGGGUIWndTestBattleLog instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndTestBattleLog();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTestBattleLog.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTestBattleLog.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    #region 相应界面事件
    protected override void _onShowWnd()
    {
        // With no log list the grid is neither shown nor sized.
        if (null != _m_wTestBattleTextGrid && null != WCGSingleton<WCGTestBattleOpMgr>.instance.testBattleLogList)
        {
            _m_wTestBattleTextGrid.showWnd();
            _m_wTestBattleTextGrid.setItemCount(WCGSingleton<WCGTestBattleOpMgr>.instance.testBattleLogList.Count);
        }
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (null != _m_wTestBattleTextGrid)
        {
            _m_wTestBattleTextGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if(null != _m_wTestBattleTextGrid)
        {
            // Removed before the grid is discarded, so the event no longer resizes a discarded
            // grid.
            WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateTestBattleLogCount -= _m_wTestBattleTextGrid.setItemCount;
            _m_wTestBattleTextGrid.discard();
        }
        _m_wTestBattleTextGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        
        //创建Grid节点
        if(null != wnd.testBattleLogGrid)
        {
            _m_wTestBattleTextGrid = new WCGGGUIWndTestBattleTextGridListCache(wnd.testBattleLogGrid);
            _m_wTestBattleTextGrid.SetTextFunc(WCGSingleton<WCGTestBattleOpMgr>.instance.getBattleLog);
            // The grid follows count changes through this subscription. It is added at init and
            // removed when the grid is discarded.
            WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateTestBattleLogCount += _m_wTestBattleTextGrid.setItemCount;
        }

        // Only asks the manager to clear; any grid resize arrives through the count event
        // subscribed above.
        ALUGUICommon.combineBtnClick(wnd.btnClearLog, _onClickClearLog);
    }
    #endregion

    private void _onClickClearLog(GameObject _go)
    {
        WCGSingleton<WCGTestBattleOpMgr>.instance.clearTestBattleLog();
    }
}
