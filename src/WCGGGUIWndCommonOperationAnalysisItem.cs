/*
 * Drives one row of an operation analysis table, which shows either one operation's detail or a
 * team-wide summary. setRefInfoItem fills labels and sliders from an OperationCompleteData and
 * hides both toggle buttons. setRefInfoSum fills summed values and leaves the show button visible.
 * Clicking show or hide reports to the owner through ClickShowHideBtn, then flips which of the two
 * buttons is visible. Discarding clears the callback together with the sprite wrapper.
 */
using System;
using UnityEngine;

public class WCGGGUIWndCommonOperationAnalysisItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonOperationAnalysisItem>
{
    /// <summary>
    /// Owner callback. The bool is true for the show button and false for the hide button, and the
    /// item passes itself so one handler can serve many rows.
    /// </summary>
    private Action<bool, WCGGGUIWndCommonOperationAnalysisItem> _m_aClickShowHideBtn;

    protected WCGGuiWndSprite _m_wtHomeLv;
    /// <summary>
    /// Scratch slot reused by the setRefInfoItem loop; after the loop it holds the last row
    /// visited.
    /// </summary>
    private OperationDataWithType _m_dTempData;

    public WCGGGUIWndCommonOperationAnalysisItem(WCGGGUIMonoCommonOperationAnalysisItem _wnd) : base(_wnd)
    {
        _m_aClickShowHideBtn = null;
    }
    public Action<bool, WCGGGUIWndCommonOperationAnalysisItem> ClickShowHideBtn
    {
        get
        {
            return _m_aClickShowHideBtn;
        }
        set
        {
            _m_aClickShowHideBtn = value;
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
        if(null != _m_wtHomeLv)
        {
            _m_wtHomeLv.discardTexture();
        }
    }

    /// <summary>
    /// With the callback nulled, a click still routed to this item after discard no longer reaches
    /// the owner.
    /// </summary>
    protected override void _onDiscard()
    {
        _m_aClickShowHideBtn = null;
        if (null != _m_wtHomeLv)
        {
            _m_wtHomeLv.discardTexture();
        }
        _m_wtHomeLv = null;
    }

    protected override void _onWndInitDone()
    {
         if(null == wnd)
        {
            return;
        }

        if(null != wnd.analysisItemImage)
        {
            _m_wtHomeLv = new WCGGuiWndSprite(wnd.analysisItemImage);
        }

        // Each button is bound once here, so the click handlers exist only after an init that
        // found a window.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnShow, _onClickShow);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnHide, _onClickHide);
    }

    /// <summary>
    /// _onClickShow and _onClickHide report to the owner first and then swap which button is
    /// visible.
    /// </summary>
    private void _onClickShow(GameObject _go)
    {
        if (null != _m_aClickShowHideBtn)
        {
            _m_aClickShowHideBtn(true, this);
        }
        _setGameObjectEnable(false);
    }

    private void _onClickHide(GameObject _go)
    {
        if (null != _m_aClickShowHideBtn)
        {
            _m_aClickShowHideBtn(false, this);
        }
        _setGameObjectEnable(true);
    }

    /// <summary>
    /// True shows btnShow and hides btnHide, and false does the reverse, so exactly one of the pair
    /// is visible afterward.
    /// </summary>
    private void _setGameObjectEnable(bool _isshow)
    {
        if(null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnShow, _isshow);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnHide, !_isshow);
    }

    /// <summary>
    /// Detail mode: each text cell gets the operation's value and percentage for its type, and the
    /// row name is looked up through the translation table.
    /// </summary>
    public void setRefInfoItem(WCGBattleDataAnalysisMgr.OperationCompleteData _operationDate)
    {
        if(null == wnd)
        {
            return;
        }

        if(wnd.operationDataTextList != null)
        {
            for(var i = 0; i < wnd.operationDataTextList.Count; i ++)
            {
                _m_dTempData = wnd.operationDataTextList[i];
                if(_m_dTempData == null)
                {
                    continue;
                }
                
                GarvaFen.ALUGUICommon.setLabelTxt(_m_dTempData.itemInfoText, _operationDate.getData(_m_dTempData.type));
                GarvaFen.ALUGUICommon.setSliderScale(_m_dTempData.sld, _operationDate.getDataValPrecent(_m_dTempData.type));
                GarvaFen.ALUGUICommon.setGameObjEnable(_m_dTempData.sld, _m_dTempData.showSlid);
            }
        }
        
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.analysisItemName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_operationDate.OperationName));
        
        if(_m_wtHomeLv != null)
        {
            _m_wtHomeLv.setTexture(_operationDate.OperationSpriteIndex);
        }

        // Detail rows carry no show/hide toggle, so both buttons are hidden.
        GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnShow);
        GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnHide);
    }

    public void setRefInfoSum(WCGBattleTeam _team)
    {
        if (_team == null || _team.DataAnalysisMgr == null || wnd == null)
        {
            return;
        }

        OperationDataWithType tdataType = null;

        for(var i = 0; i < wnd.operationDataTextList.Count; i ++)
        {
            tdataType = wnd.operationDataTextList[i];
            if(tdataType == null)
            {
                continue;
            }

            // TIME sums are treated as seconds and printed as zero-padded minutes and seconds. 125
            // gives 02:05, and 6000 gives 100:00 because D2 sets only a minimum width.
            if(tdataType.type == EWCGOperationDataAnalysisType.TIME)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(tdataType.itemInfoText, string.Format("{0:D2}:{1:D2}", _team.DataAnalysisMgr.getOperationSumWithType(tdataType.type) / 60L, (_team.DataAnalysisMgr.getOperationSumWithType(tdataType.type) % 60L)));
            }
            else
            {
                // Other summed values are divided by 100 before display, so 4250 shows as 42.
                GarvaFen.ALUGUICommon.setLabelTxt(tdataType.itemInfoText, _team.DataAnalysisMgr.getOperationSumWithType(tdataType.type) / 100L);
            }
            
        }
        
        // The summary row clears the name label and starts with only the show button visible.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.analysisItemName, "");

        _setGameObjectEnable(true);
    }

    /// <summary>
    /// Enables exactly one of the self-camp and enemy-camp decorations.
    /// </summary>
    public void setColor(bool _selfCamp)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.selfCampGoList, _selfCamp);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.enemyCampGoList, !_selfCamp);
    }
}
