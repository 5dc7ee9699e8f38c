/*
 * Fills one player's row on a battle result: icon and name, grade with star and legend values, a
 * victory mark for a winning team, and an add-friend button. The icon and grade-icon sub-windows
 * are built from the mono's parts only when those parts exist, and they are reset or discarded
 * together with this window. The add-friend button shows only for players who are neither the
 * local player nor already a friend, and it hides after a request is sent.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndPlayerData : _ATALBasicUISubWnd<WCGGGUIMonoPlayerData>
{
    public WCGGGUIWndPlayerData(WCGGGUIMonoPlayerData _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard() {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;

        if (_m_wGradesIconWnd != null)
        {
            _m_wGradesIconWnd.discard();
        }
        _m_wGradesIconWnd = null;
    }
    protected override void _onHideWnd() { }
    protected override void _onReset() {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
        if (_m_wGradesIconWnd != null)
        {
            _m_wGradesIconWnd.resetWnd();
        }
    }
    protected override void _onShowWnd() { }
    
    protected override void _onWndInitDone() {
        if (wnd == null)
        {
            return;
        }

        if (wnd.monoPlayerIcon != null)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
        if (wnd.monoGradeIcon != null)
        {
            _m_wGradesIconWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

        // The victory mark starts hidden; setItem turns it on for players on a winning team.
        ALUGUICommon.setGameObjEnable(wnd.victoryPic, false);

        ALUGUICommon.combineBtnClick(wnd.btnAddFriend, _onClickAddFriendButton);

    }
    
    public void setItem(WCGBattleResult.BattleGroupInfo _info)
    {
        if (_info == null || _info.team == null)
        {
            return;
        }

        // Kept for the add-friend click, which reads the player uid from it.
        _m_playerInfo = _info;

        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.setPlayerIcon(
                _info.team.Player.playerHeadPic,
                _info.team.Player.playerName,
                string.Empty);
        }


        if (_m_wGradesIconWnd != null)
        {
            _m_wGradesIconWnd.setGrades(
                _info.grades,
                _info.starHoner,
                _info.legendscore);
        }

        showVictory(_info.team.TeamState == EWCGTeamState.WIN);

        grayTowerImage(0);

        long _playerId = _info.team.Player.uid;
        ALUGUICommon.setGameObjEnable(wnd.btnAddFriend,
            !WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_playerId) &&
            WCGSingleton<WCGFriendMgr>.instance.getFriend(_playerId) == null);
    }

    public void showVictory(bool _show)
    {
        if (wnd == null)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.victoryPic, _show);
    }

    /// <summary>
    /// Enables the first _showNum score images. A count larger than the list changes nothing, and
    /// setItem passes 0, which enables none.
    /// </summary>
    public void grayTowerImage(int _showNum)
    {
        if (wnd == null || wnd.scoreImgList == null)
        {
            return;
        }

        if (_showNum > wnd.scoreImgList.Count)
        {
            return;
        }

        for (int i = 0; i < _showNum; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.scoreImgList[i]);
        }
    }

    private void _onClickAddFriendButton(GameObject _go)
    {
        if (_m_playerInfo == null)
        {
            return;
        }

        WCGSingleton<WCGFriendMgr>.instance.reqReqApplyForAdd(_m_playerInfo.team.Player.uid);
        // Hidden after one request, so this row sends it only once.
        ALUGUICommon.setGameObjEnable(wnd.btnAddFriend, false);
    }

    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
    private WCGGGUIWndGradeIcon _m_wGradesIconWnd;
    private WCGBattleResult.BattleGroupInfo _m_playerInfo;
}
