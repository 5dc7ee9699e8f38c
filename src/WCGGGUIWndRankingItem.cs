/*
 * Fills one ranking row from a WCGRankInfo: the player icon and name, then either the rank number
 * or a rank icon, then grade, stars and legend score. The three child widgets are created at view
 * init only when their view objects exist. Reset releases their content, and discard drops them.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndRankingItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoRankingItem>
{
    /// <summary>
    /// The last row data given to setItem; a null argument leaves both this field and the shown row
    /// unchanged.
    /// </summary>
    private WCGRankInfo _m_riRankInfo;

    private WCGGuiWndSprite _m_wRankIconWnd;
    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
    private WCGGGUIWndGradeIcon _m_wGradesWnd;
    public WCGGGUIWndRankingItem( WCGGGUIMonoRankingItem _wnd ) : base(_wnd) { }

    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset()
    {
        if( null != _m_wRankIconWnd )
        {
            _m_wRankIconWnd.discardTexture();
        }
        if(null != _m_wPlayerIcon)
        {
            _m_wPlayerIcon.resetWnd();
        }
        if(null != _m_wGradesWnd )
        {
            _m_wGradesWnd.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wRankIconWnd)
        {
            _m_wRankIconWnd.discard();
        }
        _m_wRankIconWnd = null;
        if (null != _m_wPlayerIcon)
        {
            _m_wPlayerIcon.discard();
        }

        _m_wPlayerIcon = null;
        if (null != _m_wGradesWnd)
        {
            _m_wGradesWnd.discard();
        }
        _m_wGradesWnd = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.iconRanking)
        {
            _m_wRankIconWnd = new WCGGuiWndSprite(wnd.iconRanking);
        }
        if (null != wnd.monoPlayerIcon)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
        if (null != wnd.monoGrades)
        {
            _m_wGradesWnd = new WCGGGUIWndGradeIcon(wnd.monoGrades);
        }
    }

    public void setItem(WCGRankInfo _data)
    {
        if (null == _data)
        {
            return;
        }
        _m_riRankInfo = _data;

        // A missing icon reference gives a null texture, so the player icon still shows with the
        // name.
        WCGPlayerIconRefObj iconRefObj = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_m_riRankInfo.Icon);

        if( null != _m_wPlayerIcon )
        {
            _m_wPlayerIcon.showWnd();
            _m_wPlayerIcon.setPlayerIcon(iconRefObj != null ? iconRefObj.texIcon : null, _m_riRankInfo.PlayerName, string.Empty);
        }

        // 如果为空就表示为名次
        if (0 == _data.dataRef.icon.mainId && 0 == _data.dataRef.icon.subId)
        {
            // A rank icon id of 0/0 means no icon, so the text number is shown and the icon widget
            // hidden. Any other id shows the icon texture instead and hides the text.
            ALUGUICommon.setGameObjEnable(wnd.iconRankGo, false);
            ALUGUICommon.setGameObjEnable(wnd.rankingTxtGo, true);

            if (null != _m_wRankIconWnd)
            {
                _m_wRankIconWnd.hideWnd();
            }
            ALUGUICommon.setLabelTxt(wnd.txtRanking, _m_riRankInfo.Rank);
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.iconRankGo, true);
            ALUGUICommon.setGameObjEnable(wnd.rankingTxtGo, false);

            if (null != _m_wRankIconWnd)
            {
                _m_wRankIconWnd.showWnd();
                _m_wRankIconWnd.setTexture(_data.dataRef.icon);
            }
            
        }
        
        

        if( null != _m_wGradesWnd )
        {
            _m_wGradesWnd.showWnd();
            // The grade widget is shown on every set, with Stars narrowed to int.
            _m_wGradesWnd.setGrades( _data.Grades, (int)_data.Stars, _data.Legendscore );
        }
    }
}
