/*
 * Panel for the multi-player dungeon on the qualifying screen. setDungeon stores the dungeon entry
 * and shows its icon. The random-match button sends a normal-match request for that dungeon id;
 * the team-friend button opens the team-member scene if the player already has a team, or asks to
 * create one. While the panel is shown, a per-frame handler counts down to WCGSeasonMgr's next 2v2
 * open-state change and shows goEnable or goDisable with a label. When the countdown passes zero,
 * it asks the season manager for the new state once.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndQualifyingMulti : _ATALBasicUISubWnd<WCGGGUIMonoQualifyingMulti>
{
    /// <summary>
    /// Stays null until setDungeon receives a non-null entry; both button handlers read its id.
    /// </summary>
    private WCGDungeonRefObj                   _m_drDungeonRef                              = null;
    private WCGGuiWndTexture                   _m_wTexIconWnd                               = null;

    /// <summary>
    /// Latches for the two phases: each is set after its phase has requested a fresh state, and the
    /// other phase clears it, so a phase stays stopped until isOpen2V2Time changes.
    /// </summary>
    private bool                                _m_bIsStopTimeForEnable;
    private bool                                _m_bIsStopTimeForDisable;
    /// <summary>
    /// Last whole second written to the label, so the text is rewritten at most once per second.
    /// </summary>
    private long                                _m_lLastTime;

    public WCGGGUIWndQualifyingMulti(WCGGGUIMonoQualifyingMulti _wnd) : base(_wnd) {}

    protected override void _onShowWnd()
	{
        WinMsg.RegisterMsg(WinMsgType.UPDATE, this._onTimerUpdate);
    }
	protected override void _onHideWnd()
	{
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, this._onTimerUpdate);
    }
    protected override void _onReset()
	{
        if (_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discardTexture();
        }
    }
    protected override void _onDiscard()
	{
        if (_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discard();
        }

        _m_wTexIconWnd = null;
    }

    protected override void _onWndInitDone()
	{
        if (null == this.wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnRandomMatch, _onClickRandomMatchBtn);
		ALUGUICommon.combineBtnClick(wnd.btnTeamFriend, _onClickTeamFriendBtn);

        if (null != this.wnd.tex_icon)
        {
			_m_wTexIconWnd = new WCGGuiWndTexture(this.wnd.tex_icon);
        }
    }

    public void setDungeon(WCGDungeonRefObj _dungeonRef)
    {
        if (_dungeonRef == null)
        {
            return;
        }

        _m_drDungeonRef = _dungeonRef;
		if (_m_wTexIconWnd != null)
		{
			_m_wTexIconWnd.setTexture(_dungeonRef.icon);
		}
    }

    private void _onClickRandomMatchBtn (GameObject _go)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_001_ReqStartNormalMatch(_m_drDungeonRef.id));
    }

    private void _onClickTeamFriendBtn(GameObject _go)
    {
        // Looks up the player's own UID among team members; a non-null result means the player is
        // already in a team.
        var team = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID);
        if (team != null)
        {
            // The scene is entered only if it is not already open. Its callback returns to the
            // main scene and shows the default view.
            if (!_ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.isEntered)
            {
                _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(
                delegate
                {
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                }
                );
            }
        }
        else
        {
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendCreateTeamMsg(_m_drDungeonRef.id);
        }
    }

    private void _onTimerUpdate(params object[] objs)
    {
        if (null == this.wnd)
        {
            return;
        }

        if (WCGSingleton<WCGSeasonMgr>.instance.isOpen2V2Time)
        {
            if (_m_bIsStopTimeForEnable)
            {
                return;
            }
            _m_bIsStopTimeForDisable = false;

            // Both values are truncated to whole seconds before subtracting, e.g. 500 −
            // (long)480.7 = 500 − 480 = 20.
            int leftTime = (int)(WCGSingleton<WCGSeasonMgr>.instance.open2V2StateCountdownTime - (long)Time.realtimeSinceStartup);

            // A negative result means the switch time has passed. The latch is set before the
            // request, so later frames return early instead of sending it again.
            if (leftTime < 0)
            {
                _m_bIsStopTimeForEnable = true;
                WCGSingleton<WCGSeasonMgr>.instance.req2V2OpenState();
            }
            else
            {
                if (leftTime != _m_lLastTime)
                {
                    _m_lLastTime = leftTime;
                    ALUGUICommon.setUIObjScale(wnd.goDisable, 0);
                    ALUGUICommon.setUIObjScale(wnd.goEnable, 1);
                    ALUGUICommon.setLabelTxt(wnd.txtEnableTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*disable2v2tip", WCGTimeUtil.SecondsToTime_hms(leftTime)));
                }
            }
        }
        else
        {
            if (_m_bIsStopTimeForDisable)
            {
                return;
            }

            _m_bIsStopTimeForEnable = false;

            // Same countdown as the open phase, but aimed at the time the 2v2 mode becomes
            // available.
            int leftTime = (int)(WCGSingleton<WCGSeasonMgr>.instance.open2V2StateCountdownTime - (long)Time.realtimeSinceStartup);

            if(leftTime < 0)
            {
                _m_bIsStopTimeForDisable = true;
                WCGSingleton<WCGSeasonMgr>.instance.req2V2OpenState();
            }
            else
            {
                if (leftTime != _m_lLastTime)
                {
                    _m_lLastTime = leftTime;
                    ALUGUICommon.setUIObjScale(wnd.goDisable, 1);
                    ALUGUICommon.setUIObjScale(wnd.goEnable, 0);
                    ALUGUICommon.setLabelTxt(wnd.txtDisableTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*enable2v2tip", WCGTimeUtil.SecondsToTime_hms(leftTime)));
                }
            }
        }
    }
}
