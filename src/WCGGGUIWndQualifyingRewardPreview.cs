/*
 * A singleton popup that previews the rewards of the current qualifying step and the next one,
 * each with a title, a reward name and an item grid. _onWndInitDone hooks the close button and
 * builds a grid wrapper only for each grid object that exists. Show, reset and discard are
 * forwarded to whichever grids were built. Callers fill the popup through one of two
 * showRewardPreview overloads: one takes raw strings and lists, the other a single preview data
 * object, and both write the same six widgets in the same order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      资格赛奖励预览,用于显示下一场比赛奖励或比赛的其他隐性奖励
//------------------------------------------------------------------------
public class WCGGGUIWndQualifyingRewardPreview : _AWCGGGUIBasicWnd<WCGGGUIMonoQualifyingRewardPreview>
{

#region 静态实例对象

    /// <summary>
    /// Created eagerly; the null check in the getter only rebuilds it if the field has been
    /// cleared.
    /// </summary>
    private static WCGGGUIWndQualifyingRewardPreview _g_instance = new WCGGGUIWndQualifyingRewardPreview();

    public static WCGGGUIWndQualifyingRewardPreview instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndQualifyingRewardPreview();
            }
            return _g_instance;
        }
    }

#endregion

#region 构造与析构

    /// <summary>
    /// Protected so the window is only obtained through instance; it lives on the normal UI layer.
    /// </summary>
    protected WCGGGUIWndQualifyingRewardPreview() : base(EALUIWndLayer.NORMAL) { }

#endregion

#region 成员变量

    //资格赛奖励表格
    private WCGGGUIWndCommonItemGrid _m_wNowRewardGrid;
    /// <summary>
    /// Stays null when the prefab has no next-step grid object, which is why each use checks it
    /// first.
    /// </summary>
    private WCGGGUIWndCommonItemGrid _m_wNextRewardGrid;
         
#endregion

#region 共有属性

    protected override string _monoAssetPath
    {
        get{ return WCGGGUIMonoQualifyingRewardPreview.assetPath; }
    }

    protected override string _monoObjName
    {
        get{ return WCGGGUIMonoQualifyingRewardPreview.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get{ return WCGGameResCore.instance; }
    }

#endregion

#region 私有成员
    
    protected override void _onShowWnd()
    {
        if (null != _m_wNowRewardGrid)
        {
            _m_wNowRewardGrid.showWnd();
        }

        if (null != _m_wNextRewardGrid)
        {
            _m_wNextRewardGrid.showWnd();
        }
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (null != _m_wNowRewardGrid)
        {
            _m_wNowRewardGrid.resetWnd();
        }

        if (null != _m_wNextRewardGrid)
        {
            _m_wNextRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wNowRewardGrid)
        {
            _m_wNowRewardGrid.discard();
        }
        // Cleared after discard so a later init builds fresh wrappers instead of reusing discarded
        // ones.
        _m_wNowRewardGrid = null;

        if (null != _m_wNextRewardGrid)
        {
            _m_wNextRewardGrid.discard();
        }
        _m_wNextRewardGrid = null;
    }
    
    protected override void _onWndInitDone()
    {
        // Without a bound mono there are no widgets to hook, and both grids stay null.
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        if(null != wnd.nowStepRewardItemGrid)
        _m_wNowRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.nowStepRewardItemGrid);

        if (null != wnd.nextStepRewardItemGrid)
        _m_wNextRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.nextStepRewardItemGrid);
    }

    /*-
     * @brief 
     * 展示预览信息
     * 用参数展示预览信息,获取组队奖励的情景用此函数
     */
    public void showRewardPreview(
                string _nowStepName, string _nowRewardName, List<ItemData> _nowStepItemList,
                string _nextStepName, string _nextRewardName, List<ItemData> _nextStepItemList)
    {
        ALUGUICommon.setLabelTxt(wnd.nowStepTitle, _nowStepName);
        ALUGUICommon.setLabelTxt(wnd.nowStepRewardName, _nowRewardName);

        // A null list leaves the grid with its previous items, while the text labels are still
        // overwritten.
        if (null != _nowStepItemList)
            _m_wNowRewardGrid.setItemList(true, _nowStepItemList.ToArray());

        ALUGUICommon.setLabelTxt(wnd.nextStepTitle, _nextStepName);
        ALUGUICommon.setLabelTxt(wnd.nextStepRewardName, _nextRewardName);

        if(null != _m_wNextRewardGrid && null != _nextStepItemList)
        _m_wNextRewardGrid.setItemList(true, _nextStepItemList.ToArray());
    }

    /*-
     * @brief 
     * 展示预览信息
     * 用数据类展示预览信息,获取个人奖励的情景用此函数
     */
    public void showRewardPreview(WCGQualifyRewardPreviewData _data)
    {
        if (null == _data)
            return;

        ALUGUICommon.setLabelTxt(wnd.nowStepTitle, _data.nowStepName);
        ALUGUICommon.setLabelTxt(wnd.nowStepRewardName, _data.nowRewardName);

        // Here both item lists come from the data object and go through ToArray, so each must be
        // non-null whenever its matching grid exists.
        if (null != _m_wNowRewardGrid)
            _m_wNowRewardGrid.setItemList(true, _data.nowItemList.ToArray());

        ALUGUICommon.setLabelTxt(wnd.nextStepTitle, _data.nextStepName);
        ALUGUICommon.setLabelTxt(wnd.nextStepRewardName, _data.nextRewardName);

        if (null != _m_wNextRewardGrid)
            _m_wNextRewardGrid.setItemList(true, _data.nextItemList.ToArray());
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing only hides the window; the grids and their items stay until reset or discard.
        hideWnd();
    }

#endregion
}
