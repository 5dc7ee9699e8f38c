/*
 * Routes clicks from the custom-button and main-button managers into the GUI queue. Init registers
 * one handler with each manager, and each click becomes a queued node. A custom node is built from
 * the clicked button's data; a reusable main node is built for a view type, optionally after the
 * stage agrees the view may be entered.
 */
using UnityEngine;

public class WCGGGUIButtonEventMgr : WCGSingleton<WCGGGUIButtonEventMgr>
{
    #region 成员变量
    private bool _m_bInited = false;
    #endregion

    #region 构建/析构函数
	public WCGGGUIButtonEventMgr()
	{
	}
    #endregion

    #region 逻辑函数

    public void Init()
    {
        // Because of this guard, repeated Init calls register the two handlers only once.
        if (_m_bInited)
        {
            return;
        }
        WCGSingleton<WCGCustomBtnMgr>.instance.SetBtnClickedEvent(_onClickCustomBtn);
        WCGSingleton<WCGMainBtnMgr>.instance.SetBtnClickedEvent(_onClickMainBtn);
        _m_bInited = true;
    }

    #region 自定义按钮事件
    private void _onClickCustomBtn(WCGGUIMonoCustomBtnData _data)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIQueueCustomNode(!_data.CanNotRollBackQuit, _data.NeedAutoRemove, _data.IsDoLastNodeEnter, _data.customWndAssetPath, _data.customWndObjName));
    }
    #endregion

    #region 公共菜单按钮事件

    private void _onClickMainBtn(EWCGUIViewType _type,bool _isNeedJudgeViewEnterEnable)
    {
        // The entry check runs only when the button asks for it; a refused view queues nothing.
        if(_isNeedJudgeViewEnterEnable && !WCGGStageMain.instance.judgeViewEnterEnable(_type))
        {
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(_type));
    }
    #endregion

    #endregion
}
