/*
 * Shows a grade badge: the grade's icon texture, its translated description, and either a row of
 * stars or a legend score. Each setGrades overload leads into the three-argument form. That form
 * looks the grade up in the reference data and picks the legend layout or the star layout. The
 * texture sub-window is created at init only if the mono has texIcon, and reset discards its
 * texture.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndGradeIcon : _ATALBasicUISubWnd<WCGGGUIMonoGradeIcon>
{
    //---------------------------------------------------variable--------------------------------------------------
    
    //---var---
    private WCGGuiWndTexture _m_wTexIconWnd;
    
	//--------------------------------------------------function---------------------------------------------------
    
	//---constructive function---
    public WCGGGUIWndGradeIcon( WCGGGUIMonoGradeIcon _wnd ) : base ( _wnd )
	{
	}
    
	//---public function---
    
	//---protected function---
    protected override void _onShowWnd ()
    {
    }
    
    protected override void _onHideWnd ()
    {
    }
    
    protected override void _onReset ()
    {
        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discardTexture();
        }
    }
    
    protected override void _onDiscard ()
    {
        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discard();
        }
        _m_wTexIconWnd = null;
    }
    
    protected override void _onWndInitDone ()
    {
        if(null == wnd)
        {
            return;
        }
        
        if(null != wnd.texIcon)
        {
            _m_wTexIconWnd = new WCGGuiWndTexture(wnd.texIcon);
        }
    }

    public void setGrades(PlayerBaseInfo _player)
    {
        if(_player == null)
        {
            // A null player clears the badge through resetWnd instead of showing a stale grade.
            resetWnd();
            return;
        }
        setGrades(_player[EWCGPlayerParam.GRADES], (int)_player[EWCGPlayerParam.STARHONER], _player[EWCGPlayerParam.LEGENDSCORE]);
    }

    /// <summary>
    /// The badge of a grade alone, such as a room's lowest join grade: no stars and no score.
    /// </summary>
    public void setGrades(long _gradesId)
    {
        setGrades(_gradesId, 0, 0);
    }

    public void setGrades(long _gradesId, int _starHoners, long _legeondScore)
    {
        WCGGradesRefObj tGrades = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_gradesId);
        // An unknown grade id is logged and the badge is left unchanged.
        if(tGrades == null)
        {
            UnityEngine.Debug.LogError("找不到对应的WCGGradesRefObj,_gradesId：   " + _gradesId);
            return;
        }

        bool tIsLegend = WCGSingleton<WCGRefCoreMgr>.instance.isLegendGrade(_gradesId);
        // Legend grades hide the star row and show the score; all other grades do the opposite.
        if(tIsLegend)
        {
            ALUGUICommon.setUIObjScale(wnd.rectStarParen, 0f);
            ALUGUICommon.setUIObjScale(wnd.rectLegeondScore, 1f);
            ALUGUICommon.setLabelTxt(wnd.txtLegendScore, _legeondScore);
        }
        else
        {
            ALUGUICommon.setUIObjScale(wnd.rectStarParen, 1f);
            ALUGUICommon.setUIObjScale(wnd.rectLegeondScore, 0f);
            // The background slots count the stars the grade needs to upgrade, and the filled
            // stars count those earned. A grade needing 5 stars with 3 earned shows 5 backgrounds
            // and 3 stars.
            _showObjList(wnd.starBgList, tGrades.upgrade_star_honer);
            _showObjList(wnd.starList, _starHoners);
        }

        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.setTexture(tGrades.icon);
        }

        ALUGUICommon.setLabelTxt(wnd.txtGradesDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(tGrades.grades_des));
    }

    private void _showObjList(System.Collections.Generic.List<RectTransform> _objs, int _showNum)
    {
        if(_objs == null)
        {
            return;
        }
        // Shows the first min(count, showNum) objects and hides the rest. With 5 objects and
        // showNum 3, indices 0 to 2 get scale 1 and indices 3 and 4 get scale 0. A showNum of 0
        // hides them all.
        int min = Mathf.Min(_objs.Count, _showNum);
        for(int i = 0; i < min; ++i)
        {
            if(i >= _objs.Count)
            {
                break;
            }
            ALUGUICommon.setUIObjScale(_objs[i], 1f);
        }

        for(int i = min; i < _objs.Count; ++i)
        {
            if(i >= _objs.Count)
            {
                break;
            }
            ALUGUICommon.setUIObjScale(_objs[i], 0f);
        }
    }
}
