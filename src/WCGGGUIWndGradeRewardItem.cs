/*
 * One row of the grade reward list: grade icon, translated grade name, a flag marking the player's
 * grade, and the grade's daily rewards in a reward grid. setGrade caches the shown grade id, so a
 * repeat call for the same grade only updates the flag. Reset and init set that cache to -1 so the
 * next call redraws fully.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndGradeRewardItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoGradeRewardItem>
{
    //-----------------------------------------------------
    // @ 构造函数
    public WCGGGUIWndGradeRewardItem(WCGGGUIMonoGradeRewardItem _wnd)
        : base(_wnd)
    {

    }
    //-----------------------------------------------------
    // @ 私有
    private long _m_lGradeId;
    private WCGGuiWndTexture _m_wIconWnd;
    private WCGGGUIWndTaskRewardGrid _m_wItemGridWnd;
    //-----------------------------------------------------
    // @ 方法
    // @ 我的方法 -> 重写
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
        if (_m_wItemGridWnd != null)
            _m_wItemGridWnd.resetWnd();
        // Clearing the cached id forces the next setGrade to redraw instead of only updating the
        // flag.
        _m_lGradeId = -1;
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
            _m_wIconWnd.discard();
        _m_wIconWnd = null;

        if (_m_wItemGridWnd != null)
            _m_wItemGridWnd.discard();
        _m_wItemGridWnd = null;
    }

    protected override void _onWndInitDone()
    {
        // @ 保证wnd有效
        if (null == wnd)
            return;

        if (null != wnd.iconGrade)
            _m_wIconWnd = new WCGGuiWndTexture(wnd.iconGrade);
        if (null != wnd.monoItemGrid)
            _m_wItemGridWnd = new WCGGGUIWndTaskRewardGrid(wnd.monoItemGrid);

        _m_lGradeId = -1;
    }

    //////////////////////////////////////////////////////////////////////////
    // @ item 操作
    public void setGrade( long _gradeId, bool _isMyGrade )
    {
        // Negative ids, including the -1 sentinel, are ignored.
        if (_gradeId < 0)
            return;

        //------------------
        // @ 相同grade,忽略本次刷新
        if (_gradeId == _m_lGradeId)
        {
            ALUGUICommon.setGameObjEnable(wnd.goMyGradeFlag, _isMyGrade);
            return;
        }
        // The id is cached before the lookup. If the grade is missing, a repeat call with the same
        // id takes the flag-only path and the icon stays hidden.
        _m_lGradeId = _gradeId;

        //------------------
        // @ 更新图标
        WCGGradesRefObj gradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lGradeId);
        if (null == gradeRef)
        {
            if (_m_wIconWnd != null)
                _m_wIconWnd.hideWnd();
            return;
        }

        if (null != _m_wIconWnd)
            _m_wIconWnd.setTexture(gradeRef.icon.mainId, gradeRef.icon.subId);

        // The name is looked up by the key *grades_ followed by the id, for example *grades_12 for
        // grade 12.
        ALUGUICommon.setLabelTxt(wnd.txtGradeName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("*grades_{0}", _m_lGradeId)));
        ALUGUICommon.setGameObjEnable(wnd.goMyGradeFlag, _isMyGrade);


        if (null != _m_wItemGridWnd)
        {
            List<ItemShowData> arrItem = new List<ItemShowData>();
            // Rewards come from daily_reward_id, and the collected items go to the grid as an
            // array with false as its first argument.
            ItemShowData.findItemList(gradeRef.daily_reward_id, arrItem);
            _m_wItemGridWnd.setItemList(false, arrItem.ToArray());
        }
    }
}
