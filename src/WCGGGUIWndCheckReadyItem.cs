/*
 * Shows one player in the ready check: the player's icon, whether it is the local player, its
 * camp, and its ready state. setPlayer stores the player, subscribes to that player's
 * ReadyStateChg, and applies the current state right away. When the local player's state changes,
 * it is also passed to the ready-check window so that window's ready display follows it.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

//==============================
/*Class: WCGGGUIWndCheckReadyItem 

 * Desc: 确认准备界面的玩家Icon个人信息展示容器
 * */
//==============================
public class WCGGGUIWndCheckReadyItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCheckReadyItem> {
    private WCGGuiWndTexture _m_wPlayerIcon;
    private WCGMatchSearchPlayerInfo _m_dPlayerInfo;

    public WCGGGUIWndCheckReadyItem(WCGGGUIMonoCheckReadyItem _wnd) : base(_wnd) {
    }
    #region func-get/set
    public WCGMatchSearchPlayerInfo PlayerInfo {
        get { return _m_dPlayerInfo; }
    }
    #endregion

    #region func-override
    protected override void _onDiscard() {
        // Unsubscribing on discard stops the player data from calling back into a discarded item.
        if (_m_dPlayerInfo != null)
            _m_dPlayerInfo.ReadyStateChg -= _onPlayerReadyStateChg;
        if (_m_wPlayerIcon != null)
            _m_wPlayerIcon.discard();
        _m_wPlayerIcon = null;
    }

    protected override void _onHideWnd() {
    }

    /// <summary>
    /// Reset only drops the icon texture; the player reference and its subscription remain.
    /// </summary>
    protected override void _onReset() {
        if (_m_wPlayerIcon != null) {
            _m_wPlayerIcon.discardTexture();
        }
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
        if (wnd != null && wnd.palyerIcon !=null) {
            _m_wPlayerIcon = new WCGGuiWndTexture(wnd.palyerIcon);
        }
    }
    #endregion

    #region func
    public void setPlayer(WCGMatchSearchPlayerInfo _playerInfo, bool _selfCamp) {
        if(_playerInfo == null) {
            return;
        }
        _m_dPlayerInfo = _playerInfo;

        // Subscribing and then calling the handler once with IsReady applies the current state;
        // later changes arrive through the event.
        _m_dPlayerInfo.ReadyStateChg += _onPlayerReadyStateChg;
        _onPlayerReadyStateChg(_m_dPlayerInfo.IsReady);

        if (wnd!=null) {
            wnd.setSelfShow(_playerInfo.IsSelf);
            wnd.setSlefCampShow(_selfCamp);
        }

        if (_m_wPlayerIcon!=null) {
            _m_wPlayerIcon.setTexture(_playerInfo.PlayerIcon);
        }
    }
    #endregion

    #region func-delegate
    private void _onPlayerReadyStateChg(bool _ready) {
        if(null == wnd) {
            return;
        }
        wnd.setReady(_ready);
        // Only the local player's item forwards its state, so the window's ready display reflects
        // the local player alone.
        if (_m_dPlayerInfo!=null && _m_dPlayerInfo.IsSelf) {
            WCGGGUIWndMatchSearchCheckReady.instance.setReady(_ready);
        }
    }
    #endregion
}
