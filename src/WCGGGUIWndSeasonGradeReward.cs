/*
 * Singleton window listing season grade rewards, scrolled to the player's current grade.
 * RefreshWnd shows the window with _refreshWindow as its callback. That callback picks grades
 * whose daily_reward_id is not 0 and hands their ids to the season item grid, whose rows then
 * display each grade's reward_id items. The close button rolls the UI back, and enableScrollRect
 * forwards to the grid.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndSeasonGradeReward : _AWCGGGUIBasicWnd<WCGGGUIMonoSeasonGradeReward>
{
    //-----------------------------------------------------
    // @ 构造函数
    private static WCGGGUIWndSeasonGradeReward _g_instance = new WCGGGUIWndSeasonGradeReward();
    protected WCGGGUIWndSeasonGradeReward()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    public static WCGGGUIWndSeasonGradeReward instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGGUIWndSeasonGradeReward();
            return _g_instance;
        }
    }

    //-----------------------------------------------------
    // @ 私有
    private WCGGGUIWndSeasonGradeRewardItemGrid _m_wItemGrid;

    //-----------------------------------------------------
    // @ 方法
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoSeasonGradeReward.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoSeasonGradeReward.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override UnityEngine.Texture _defaultReplaceTexture
    {
        get
        {
            return null;
        }
    }
    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get
        {
            return null;
        }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // @ 重置list列表
        if (_m_wItemGrid != null)
            _m_wItemGrid.resetWnd();
    }

    protected override void _onDiscard()
    {
        // @ 释放list列表
        if (_m_wItemGrid != null)
            _m_wItemGrid.discard();
        _m_wItemGrid = null;
    }

    protected override void _onWndInitDone()
    {
        //------------------
        // @ 保证wnd有效
        if (null == wnd)
            return;

        //------------------
        // @ 创建list列表
        if (null != wnd.monoGrid)
        {
            _m_wItemGrid = new WCGGGUIWndSeasonGradeRewardItemGrid(wnd.monoGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }


    


    //////////////////////////////////////////////////////////////////////////
    // @ 显示窗口接口
    public void RefreshWnd()
    {
        showWnd(_refreshWindow);
    }

    private void _refreshWindow()
    {
        if (null != _m_wItemGrid)
        {
            List<long> list = new List<long>();
            // Iterates the table from last to first and drops grades whose daily_reward_id is 0,
            // so the grid lists them in reverse table order. Example: entries A (reward 0), B, C
            // yield C, B.
            for (int i = WCGSingleton<WCGRefCoreMgr>.instance.gradesRefList.Count - 1; i >= 0; --i )
            {
                if (WCGSingleton<WCGRefCoreMgr>.instance.gradesRefList[i].daily_reward_id == 0)
                    continue;
                list.Add(WCGSingleton<WCGRefCoreMgr>.instance.gradesRefList[i]._refId);

            }
            _m_wItemGrid.setItemList(list);
        }
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    public void enableScrollRect(bool _isEnbale)
    {
        // Ignored before init, or when the view had no grid.
        if (null == wnd || null == _m_wItemGrid )
            return;
        _m_wItemGrid.enableScrollRect(_isEnbale);
    }
}
