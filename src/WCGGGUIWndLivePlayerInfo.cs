/*
 * Shows one player's card in a live entry. Init feeds a WCGLivePlayerInfo into the child widgets
 * created at view init: the normal actor grid, the hero grid, the grade icon and the player
 * texture. It then sets the translated rank text and the name and keeps the UID for PlayerUid.
 * Each child widget exists only when its view object was bound, and init, reset and discard check
 * it before use.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndLivePlayerInfo : _ATALBasicUISubWnd<WCGGGUIMonoLivePlayerInfo>
{
    private WCGGGUIWndLivePlayerInfoActorGrid _m_wActorGrid;
    private WCGGGUIWndLivePlayerInfoActorGrid _m_wHeroGrid;
    private WCGGuiWndTexture _m_wPlayerIcon;
    private WCGGGUIWndGradeIcon _m_wGradeIcon;
    /// <summary>
    /// UID of the last player passed to init; 0 before any.
    /// </summary>
    private long _m_lPlayerUid;
    public WCGGGUIWndLivePlayerInfo(WCGGGUIMonoLivePlayerInfo _wnd) : base(_wnd) { }
    public long PlayerUid { get { return _m_lPlayerUid; } }
    protected override void _onShowWnd()
    {

    }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
        if (null != _m_wActorGrid)
        {
            _m_wActorGrid.resetWnd();
        }
        if (null != _m_wHeroGrid)
        {
            _m_wHeroGrid.resetWnd();
        }
        if (null != _m_wPlayerIcon)
        {
            // Reset releases the texture but keeps the texture wrapper, so a later init can set a
            // new texture into it; discard also drops the wrappers.
            _m_wPlayerIcon.discardTexture();
        }
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (null != _m_wActorGrid)
        {
            _m_wActorGrid.discard();
        }
        if (null != _m_wHeroGrid)
        {
            _m_wHeroGrid.discard();
        }
        if (null != _m_wPlayerIcon)
        {
            _m_wPlayerIcon.discardTexture();
        }
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.discard();
        }
        _m_wActorGrid = null;
        _m_wHeroGrid = null;
        _m_wPlayerIcon = null;
        _m_wGradeIcon = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.normalActorGrid)
        {
            _m_wActorGrid = new WCGGGUIWndLivePlayerInfoActorGrid(wnd.normalActorGrid);
        }
        if (null != wnd.heroGrid)
        {
            _m_wHeroGrid = new WCGGGUIWndLivePlayerInfoActorGrid(wnd.heroGrid);
        }
        if (null != wnd.imgIcon)
        {
            _m_wPlayerIcon = new WCGGuiWndTexture(wnd.imgIcon);
        }
        if (null != wnd.gradeIcon)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.gradeIcon);
        }
    }
    public void init(WCGLivePlayerInfo _livePlayerInfo)
    {
        // A null player returns at once, leaving the UID and all shown values from the previous
        // call.
        if (null == _livePlayerInfo)
        {
            return;
        }
        _m_lPlayerUid = _livePlayerInfo.UID;
        if (null != _m_wActorGrid)
        {
            _m_wActorGrid.initGrid(_livePlayerInfo.ActorList);
        }
        if (null != _m_wHeroGrid)
        {
            _m_wHeroGrid.initGrid(_livePlayerInfo.HeroList);
        }
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.setGrades(_livePlayerInfo.GradeLevel, _livePlayerInfo.StartHoner, _livePlayerInfo.LegendScore);
        }
        if (null != _m_wPlayerIcon)
        {
            _m_wPlayerIcon.setTexture(_livePlayerInfo.PlayerTexure);
        }
        // GradeSrc goes through WCGTextTranslate before display, while the player name is shown as
        // given.
        ALUGUICommon.setLabelTxt(wnd.RankText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_livePlayerInfo.GradeSrc));
        ALUGUICommon.setLabelTxt(wnd.txtName, _livePlayerInfo.PlayerName);
    }
}
