/*
 * One player's row in the detail grid, bound to a battle team. It fills a head picture, rank
 * picture and text, a battle-data panel, a hero grid, a resource panel, a voice-status group, and
 * a group header loaded from a prefab chosen by camp relation. While bound, it listens to the
 * team's battle-data and resource-count events and refreshes the matching panel. It drops those
 * listeners when it rebinds or is discarded.
 */
using System;
using GarvaFen;
using UnityEngine.EventSystems;

public class WCGGGUIWndBattlePlayerDetailItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattlePlayerDetailItem>
{
    private WCGGuiWndTexture _m_wGradesWnd;
    private WCGGuiWndTexture _m_wPlayerIconWnd;
    private WCGBattleTeam _m_tTeam;
    private WCGGGUIWndPlayerBattleDataWnd _m_wPlayerBattleDataWnd;
    private WCGGGUIWndPlayerResourceDataWnd _m_wPlayerResourceDataWnd;
    private WCGGGUIWndPlayerHeroDataGrid _m_wPlayerHeroDataGrid;
    private WCGGGUIPlayerDetailGroupPrefab _m_dPlayerDetailGroupViewInfo;

    public WCGGGUIWndBattlePlayerDetailItem(WCGGGUIMonoBattlePlayerDetailItem _wnd) : base(_wnd)
    { }

    protected override void _onShowWnd()
    {
        // Showing redraws battle data, resources and voice status from the bound team.
        _refreshData();
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        // Reset only releases the textures and resets the panels; the bound team, its listeners
        // and the header stay until discard or the next bind.
        if (_m_wGradesWnd != null)
        {
            _m_wGradesWnd.discardTexture();
        }

        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.discardTexture();
        }

        if (_m_wPlayerBattleDataWnd != null)
        {
            _m_wPlayerBattleDataWnd.resetWnd();
        }

        if (_m_wPlayerHeroDataGrid != null)
        {
            _m_wPlayerHeroDataGrid.resetWnd();
        }

        if (_m_wPlayerResourceDataWnd != null)
        {
            _m_wPlayerResourceDataWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wGradesWnd != null)
        {
            _m_wGradesWnd.discardTexture();
        }
        _m_wGradesWnd = null;

        if (_m_wPlayerIconWnd != null)
        {
            _m_wPlayerIconWnd.discardTexture();
        }
        _m_wPlayerIconWnd = null;

        if (_m_wPlayerBattleDataWnd != null)
        {
            _m_wPlayerBattleDataWnd.discard();
        }
        _m_wPlayerBattleDataWnd = null;

        if (_m_wPlayerHeroDataGrid != null)
        {
            _m_wPlayerHeroDataGrid.discard();
        }
        _m_wPlayerHeroDataGrid = null;

        if (_m_wPlayerResourceDataWnd != null)
        {
            _m_wPlayerResourceDataWnd.discard();
        }
        _m_wPlayerResourceDataWnd = null;

        if (_m_dPlayerDetailGroupViewInfo != null)
        {
            _m_dPlayerDetailGroupViewInfo.discard();
        }
        _m_dPlayerDetailGroupViewInfo = null;

        // Listeners are removed last, so the team's events no longer reach this discarded row.
        _removeDelegate();
    }

    /// <summary>
    /// 移除委托
    /// </summary>
    private void _removeDelegate()
    {
        // Each event is detached only if its manager exists; with no bound team nothing is
        // detached.
        if (_m_tTeam != null && _m_tTeam.DataAnalysisMgr != null)
        {
            _m_tTeam.DataAnalysisMgr.battleDataChgAction -= _battleDataRefresh;
        }

        if (_m_tTeam != null && _m_tTeam.ResourceMgr != null)
        {
            _m_tTeam.ResourceMgr.onResourceCountChg -= _battleResourceRefresh;
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.gradesImg != null)
        {
            _m_wGradesWnd = new WCGGuiWndTexture(wnd.gradesImg);
        }

        if (wnd.playerIcon != null)    
        {
            _m_wPlayerIconWnd = new WCGGuiWndTexture(wnd.playerIcon);
        }

        if (wnd.battleDataGridMono != null)
        {
            _m_wPlayerBattleDataWnd = new WCGGGUIWndPlayerBattleDataWnd(wnd.battleDataGridMono);
        }

        if (wnd.heroDataGridMono != null)
        {
            _m_wPlayerHeroDataGrid = new WCGGGUIWndPlayerHeroDataGrid(wnd.heroDataGridMono);
        }

        if (wnd.resourceDataGridMono != null)
        {
            _m_wPlayerResourceDataWnd = new WCGGGUIWndPlayerResourceDataWnd(wnd.resourceDataGridMono);
        }
    }

    public void refreshData()
    {
        _refreshData();
    }

    private void _refreshData()
    {
        _battleDataRefresh();
        // The handler never reads these arguments; they only fill its signature, which matches the
        // resource-count event.
        _battleResourceRefresh(EWCGResouceType.GOLD, EWCGResourceTipType.ADD, 0, 0);
        _voiceSettingRefresh();
    }

    private void _battleDataRefresh()
    {
        // Both event handlers ignore updates while the row is hidden or unbound; _onShowWnd
        // catches up on the next show.
        if (_m_tTeam == null || !isShow)
        {
            return;
        }

        if (_m_wPlayerBattleDataWnd != null)
        {
            _m_wPlayerBattleDataWnd.battleDataRefresh();
        }
    }

    public void _battleResourceRefresh(EWCGResouceType _type, EWCGResourceTipType _tipType, float _curValue, float _chgValue)
    {
        if (_m_tTeam == null || !isShow)
        {
            return;
        }

        if (_m_wPlayerResourceDataWnd != null)
        {
            _m_wPlayerResourceDataWnd.battleResourceRefresh();
        }
    }

    private void _voiceSettingRefresh()
    {
        // Voice status is hidden with no team or player, or when the team's camp has fewer than
        // two groups.
        if (_m_tTeam == null || _m_tTeam.Player == null || _m_tTeam.campInfo.campObj.group_list.Count < 2 || wnd == null)
        {
            ALUGUICommon.setGameObjDisable(wnd.GoEnableVOice);
            return;
        }

        // Icons shown: speaker-on when the speaker is on and the mic is off, mic-on whenever the
        // mic is on, mic-off when both are off, and speaker-off never.
        if (_m_tTeam.Player.IsHaveVoiceSetting)
        {
            ALUGUICommon.setGameObjEnable(wnd.GoEnableVOice, true);
            ALUGUICommon.setGameObjEnable(wnd.GoSpeakerOn, _m_tTeam.Player.isSpeakerOn() && !_m_tTeam.Player.isMicroOn());
            ALUGUICommon.setGameObjEnable(wnd.GoSpeakerOff, false);
            ALUGUICommon.setGameObjEnable(wnd.GoMicroOn, _m_tTeam.Player.isMicroOn());
            ALUGUICommon.setGameObjEnable(wnd.GoMicroOff, !_m_tTeam.Player.isSpeakerOn() && !_m_tTeam.Player.isMicroOn());
        }
        else
        {
            ALUGUICommon.setGameObjDisable(wnd.GoEnableVOice);
        }
    }

    public void setPlayerShow(WCGBattleTeam _team, bool _selfCamp)
    {
        if (_team == null)
        {
            return;
        }

        // The old listeners go before rebinding, or this row would keep refreshing for the
        // previous team as well.
        if (_m_tTeam != null)
        {
            _removeDelegate();
        }

        _m_tTeam = _team;

        if (_m_tTeam.Player != null)
        {
            if (_m_wPlayerIconWnd != null)
            {
                _m_wPlayerIconWnd.setTexture(_m_tTeam.Player.playerHeadPic);
            }

            if (_m_wGradesWnd != null)
            {
                if (_m_tTeam.Player.playerRankPic == null)
                {
                    // With no rank picture the rank image is hidden; the rank name text below is
                    // still set.
                    _m_wGradesWnd.hideWnd();
                }
                else
                {
                    _m_wGradesWnd.setTexture(_m_tTeam.Player.playerRankPic);
                }
            }

            ALUGUICommon.setLabelTxt(wnd.gradesText, _m_tTeam.Player.PlayerRankName);
        }

        if (_m_wPlayerBattleDataWnd != null)
        {
            _m_wPlayerBattleDataWnd.setRef(_m_tTeam);
        }

        if (_m_wPlayerHeroDataGrid != null)
        {
            _m_wPlayerHeroDataGrid.setHeroList(_m_tTeam);
        }

        if (_m_wPlayerResourceDataWnd != null)
        {
            _m_wPlayerResourceDataWnd.setRef(_m_tTeam);
        }

        // Subscribed after the panels are bound to this team; _removeDelegate undoes both on
        // rebind or discard.
        _m_tTeam.DataAnalysisMgr.battleDataChgAction += _battleDataRefresh;
        _m_tTeam.ResourceMgr.onResourceCountChg += _battleResourceRefresh;

        WCGCommonAssetPathInfo _pathInfo = null;
        // Header choice: an enemy camp uses the enemy prefab, the current player's own row uses
        // the self prefab, and other rows in the own camp use the friend prefab.
        if (_team.GroupObj != null)
        {
            if(!_selfCamp)
            {
                _pathInfo = _team.GroupObj.player_detail_enemy_view_prefab;
            }
            else if (_team.Player != null && _team.Player.isCurPlayer)
            {
                _pathInfo = _team.GroupObj.player_detail_self_view_prefab;
            }
            else
            {
                _pathInfo = _team.GroupObj.player_detail_friend_view_prefab;
            }
        }

        // A new header is built on every call; the earlier one is discarded so a rebuilt row shows one.
        if (_m_dPlayerDetailGroupViewInfo != null)
        {
            _m_dPlayerDetailGroupViewInfo.discard();
        }
        _m_dPlayerDetailGroupViewInfo = new WCGGGUIPlayerDetailGroupPrefab(_pathInfo, wnd.prefabRectParent);
        // showWnd and setText run only after loading completes; the name is empty when the team
        // has no player.
        _m_dPlayerDetailGroupViewInfo.load(delegate
        {
            _m_dPlayerDetailGroupViewInfo.showWnd();
            _m_dPlayerDetailGroupViewInfo.setText(_team.Player == null ? string.Empty : _team.Player.playerName);
        });
        // Unlike the event handlers, this redraws voice status even when the row is hidden.
        _voiceSettingRefresh();
    }

    public void refreshStateInfo()
    {
        _m_wPlayerHeroDataGrid.refreshStateInfo();
    }
}
