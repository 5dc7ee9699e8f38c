/*
 * Shows the detail panel of one PVE level. init is called directly and on each PVEFightLevelChg
 * event; it shows the window and fills the description, name, reward grid and detail image. The
 * fight button requests the stored level and hides the panel. _m_lCurFightLevel remembers which
 * level is displayed, so repeated init calls for the same level skip refilling.
 */
using UnityEngine;
using GarvaFen;

//---在这里定义你自定义的扩展UI界面窗口事件
public class WCGGGUIWndPVEFightLevelDetail : _ATALBasicUISubWnd<WCGGGUIMonoPVEFightLevelDetail>
{
    /// <summary>
    /// Id of the level on display. It is 0 after reset, so the next init always repopulates.
    /// </summary>
    long _m_lCurFightLevel;
    WCGGGUIWndCommonItemGrid _m_wPVELevelRewardGrid;
    WCGGuiWndTexture _m_wDetailTextureWnd;
    public WCGGGUIWndPVEFightLevelDetail(WCGGGUIMonoPVEFightLevelDetail _wnd)
        : base(_wnd)
    { }

    public long CurFightLevel
    {
        get { return _m_lCurFightLevel; }
    }

    //--------重载函数区
    protected override void _onShowWnd()
    { }
    protected override void _onHideWnd()
    { }
    protected override void _onReset()
    {
        _m_lCurFightLevel = 0;
        if (_m_wDetailTextureWnd != null)
        {
            _m_wDetailTextureWnd.discardTexture();
        }
        if (_m_wPVELevelRewardGrid != null)
        {
            _m_wPVELevelRewardGrid.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (_m_wPVELevelRewardGrid != null)
        { 
            _m_wPVELevelRewardGrid.discard();
        }       
        _m_wPVELevelRewardGrid = null;

        if(_m_wDetailTextureWnd != null)
        {
            _m_wDetailTextureWnd.discard();
        }
        _m_wDetailTextureWnd = null;

        // Undoes the += in _onWndInitDone, so the PVE manager no longer calls init on a discarded
        // panel.
        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightLevelChg -= init;
    }

    protected override void _onWndInitDone()
    {
         if( null == wnd)
        {
            return ;
        }

        ALUGUICommon.combineBtnClick(wnd.comfirmBtn, _onClickFightBtn);
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);

        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightLevelChg += init;

        if (wnd.pveLevelRewardGridMono != null)
        {
            _m_wPVELevelRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.pveLevelRewardGridMono);
        }

        if(wnd.levelDetailTexture != null)
        {
            _m_wDetailTextureWnd = new WCGGuiWndTexture(wnd.levelDetailTexture);
        }
    }

    //-------------依据业务需要可以重载的方法
    public void init(WCGPVELevelInfo _levelInfo)
    {
        // The window is shown before the checks. Opening the same level again, say level 5 while 5
        // is displayed, makes the panel visible with its current content without refilling it.
        showWnd();
        if(wnd == null || _levelInfo == null || _m_lCurFightLevel == _levelInfo.LevelID)
        {
            return;
        }

        _m_lCurFightLevel = _levelInfo.LevelID;

        ALUGUICommon.setLabelTxt(wnd.levelDetailIntorduce, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_levelInfo.LevelDes));
        ALUGUICommon.setLabelTxt(wnd.levelNameText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_levelInfo.LevelName));

        if(_m_wPVELevelRewardGrid != null && _levelInfo != null &&  _levelInfo.RewardInfoList != null)
        {
            // The reward list is copied to an array for the grid.
            _m_wPVELevelRewardGrid.setItemList(false, _levelInfo.RewardInfoList.ToArray());
        }

        if(_m_wDetailTextureWnd != null)
        {
            _m_wDetailTextureWnd.setTexture(_levelInfo.LevelDetailIcon);
        }
    }

    void _onClickFightBtn(GameObject _go)
    {
        // Sends whatever id is stored, which is 0 if no level has been loaded since the last
        // reset.
        WCGSingleton<WCGPVEInfoMgr>.instance.sendLevelReq(_m_lCurFightLevel);
        hideWnd();
    }

    void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }
}
