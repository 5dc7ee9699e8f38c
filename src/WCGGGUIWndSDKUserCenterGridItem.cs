/*
 * One row of the SDK user-center list: it shows a message label and, when clicked, asks the SDK
 * protocol manager to process the entry at the row's stored index.
 */
using UnityEngine;

using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      玩家SDK中心
//------------------------------------------------------------------------
public class WCGGGUIWndSDKUserCenterGridItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSDKUserCenterGridItem>
{
    #region 成员变量

    /// <summary>
    /// Position of this row's message in the SDK data list, set by refreshItem and sent back on
    /// click; it stays 0 until a non-empty message is set.
    /// </summary>
    private int _m_iIndex;

    #endregion

    #region 公共属性

    #endregion

    #region 构造&析构

    public WCGGGUIWndSDKUserCenterGridItem(WCGGGUIMonoSDKUserCenterGridItem _wnd)
        : base(_wnd)
    {
    }
    #endregion

    #region 公共属性

    protected override void _onDiscard()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClickItem, _onClickItemBtn);
    }
    #endregion

    #region 事件响应

    void _onClickItemBtn(GameObject _go)
    {
        WCGSingleton<WCGSDKMainId002ProtocolMgr>.instance.reqProcessUserCenterByIndex(_m_iIndex);
    }
    #endregion

    #region 公共方法

    public void refreshItem(int _index, string _msg)
    {
        if (null == wnd || string.IsNullOrEmpty(_msg))
        {
            // An empty message leaves the previous label and index in place.
            return;
        }
        _m_iIndex = _index;

        ALUGUICommon.setLabelTxt(wnd.txtItemName, _msg);
    }
    #endregion
}
