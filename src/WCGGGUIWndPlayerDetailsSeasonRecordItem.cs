/*
 * Fills one row of a season record list. On init it wraps the row's optional grade-icon widget.
 * setSeasonItem then pushes one season entry's grade, star and legend score into that icon and
 * writes the localized season-number and rank labels. Discarding the row discards the wrapped
 * icon.
 */
using UnityEngine;

public class WCGGGUIWndPlayerDetailsSeasonRecordItem: _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsSeasonRecordItem>
{
    private WCGGGUIWndGradeIcon     _m_wGradeIcon = null;

    public WCGGGUIWndPlayerDetailsSeasonRecordItem(WCGGGUIMonoPlayerDetailsSeasonRecordItem _wnd) : base(_wnd)
    { }

    protected override void    _onDiscard()
    {
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.discard();
        }
    }

    protected override void    _onHideWnd()
    {
        
    }

    protected override void    _onReset()
    {
        
    }

    protected override void    _onShowWnd()
    {
        
    }

    /// <summary>
    /// The grade icon mono is optional; when it is absent the field stays null and both
    /// setSeasonItem and discard skip the icon.
    /// </summary>
    protected override void    _onWndInitDone()
    {
        if (null != wnd.gradeIcon)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.gradeIcon);
        }
    }

    public void   setSeasonItem(WCGPlayerSeasonRankData _info)
    {
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.setGrades(_info.grade, _info.star, _info.legendScore);
        }

        // The labels are written even when there is no grade icon.
        this._setRankAndSeasonNum(_info.seasonId, _info.rank);
    }

    private void    _setRankAndSeasonNum(long _seasonId, int _rank)
    {
        string seasonIdTxt = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_num"), _seasonId);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.seasonNum, seasonIdTxt);

        // Ranks 1 to 100 are formatted into the rank text, while 0, negatives and anything above
        // 100 show the not-on-list text. For example, 100 shows a number and 101 does not.
        string rankTxt = (_rank > 100 || _rank <= 0) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_on_list") : string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rank_num"), _rank);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.seasonRank, rankTxt);
    }
}
