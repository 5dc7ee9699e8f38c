/*
 * Battle record screen: a singleton window on the addition layer that holds one record grid sub
 * window, shown as soon as it is created. Each time the screen is shown, the grid reloads its
 * items from the record manager. The close button leaves the battle record addition scene rather
 * than hiding the window directly.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleRecord : _ATALBasicUIWnd<WCGGGUIMonoBattleRecord>
{
    private WCGGGUIWndBattleRecordGrid _m_wBattleRecordSubWnd;

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleRecord.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleRecord.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onReset()
    {
        if (_m_wBattleRecordSubWnd != null)
        {
            _m_wBattleRecordSubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleRecordSubWnd != null)
        {
            _m_wBattleRecordSubWnd.discard();
        }
        _m_wBattleRecordSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // The grid is created and shown once here; later shows only refresh its items.
        if (null != wnd.monoBattleRecordGrid)
        {
            _m_wBattleRecordSubWnd = new WCGGGUIWndBattleRecordGrid(wnd.monoBattleRecordGrid);
            _m_wBattleRecordSubWnd.showWnd();
        }

        // 关闭按钮
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    protected override void _onShowWnd()
    {
        if (_m_wBattleRecordSubWnd != null)
        {
            _m_wBattleRecordSubWnd.setItemsList();
        }
    }

    protected override void _onHideWnd()
    {
    }

    // 关闭界面
    private void _onClickCloseBtn(GameObject _go)
    {
        // 退出界面
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.quitScene();
    }

    protected WCGGGUIWndBattleRecord()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    /// <summary>
    /// Built when the type loads; the getter recreates it only if it was set to null.
    /// </summary>
    private static WCGGGUIWndBattleRecord _g_instance = new WCGGGUIWndBattleRecord();

    public static WCGGGUIWndBattleRecord instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleRecord();
            }
            return _g_instance;
        }
    }
}
