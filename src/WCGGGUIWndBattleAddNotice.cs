/*
 * Shows a battle notice window whose prefab path and name are set per instance, and closes it
 * again after a delay. Each show queues an auto-close task that records the window's current
 * operation serial. Every show, hide, reset and discard raises that serial, so a task left over
 * from an earlier showing finds a mismatch and does nothing. The close button hides the window at
 * once.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndBattleAddNotice : _ATALBasicUIWnd<WCGGGUIMonoBattleSpecialNotice>
{
    public WCGGGUIWndBattleAddNotice(
        string _assetPath,
        string _assetName
        ) : base(EALUIWndLayer.NORMAL)
    {
        _m_iOpSerialize = 1;

        _m_sAssetPath = _assetPath;
        _m_sAssetName = _assetName;
    }

    protected override string _monoAssetPath { get { return _m_sAssetPath; } }
    protected override string _monoObjName { get { return _m_sAssetName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    string _m_sAssetPath;
    string _m_sAssetName;

    int _m_iOpSerialize;

    protected override void _onShowWnd()
    {
        // Raised before the task is built, so the task records the serial of this showing.
        ++_m_iOpSerialize;

        if (wnd.autoCloseDelayTime >= 0.0f)
        {
            ALMonoTaskMgr.instance.addMonoTask(
            new WCGGGUIMonoTaskBattleAddNoticeAutoClose(this), wnd.autoCloseDelayTime);
        }
        else
        {
            // A negative delay is logged as an error and replaced by a one-second auto-close.
            Debug.LogError("Notice: " + _m_sAssetPath + _m_sAssetName + " don't set close delay time");
            //自动关闭，防止泄漏

            ALMonoTaskMgr.instance.addMonoTask(
            new WCGGGUIMonoTaskBattleAddNoticeAutoClose(this), 1.0f);
        }
    }
    protected override void _onHideWnd() { ++_m_iOpSerialize; }
    protected override void _onReset() { ++_m_iOpSerialize; }
    protected override void _onDiscard() { ++_m_iOpSerialize; }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.clickCloseBtn, _onClickCloseBtn);
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }


    public class WCGGGUIMonoTaskBattleAddNoticeAutoClose :
        _IALBaseMonoTask
    {
        WCGGGUIWndBattleAddNotice _m_wnd;
        int _m_iOpSerialize;

        public WCGGGUIMonoTaskBattleAddNoticeAutoClose(
            WCGGGUIWndBattleAddNotice _wnd)
        {
            _m_wnd = _wnd;
            _m_iOpSerialize = _m_wnd._m_iOpSerialize;
        }

        public void deal()
        {
            // Any show, hide, reset or discard since this task was created has changed the
            // window's serial, so a stale task leaves the window alone.
            if (_m_iOpSerialize != _m_wnd._m_iOpSerialize)
            {
                return;
            }

            _m_wnd.hideWnd();
        }
    }
}
