/*
 * Holds the display data for one player in a room. The constructor passes the lineup, group, AI
 * flag and AI level to the base opponent, then stores the uid and name and picks a head icon. An
 * AI player without an icon takes a robot icon chosen by AI level, and every other player has
 * their icon id looked up in the player icon table. isCurPlayer compares the stored uid with the
 * logged-in account's UID.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGNormalOpponent : _AWCGOpponent
{
    string _m_sPlayerName = string.Empty;

    WCGGTextureIndex _m_tPlayerIcon;

    int _m_iPlayerScore;

    int _m_iPlayerLikesNum;

    WCGGTextureIndex _m_sPlayerRankPic;

    public WCGNormalOpponent(_AWCGGStageBattle _battleStage, ZALSALIO.p002_MatchOp.ZALSALIO_002_010_NormalRoomUserInfo _normalRoomPlayerInfo)
        : base(_battleStage.BattleMgr.MapRef, _normalRoomPlayerInfo.getLineupInfo().getRaceId(), _normalRoomPlayerInfo.getLineupInfo().getCityLvl(), _normalRoomPlayerInfo.getGroupId(), _normalRoomPlayerInfo.getLineupInfo().getActorList(), _normalRoomPlayerInfo.getLineupInfo().getHeroActorList(), _normalRoomPlayerInfo.getIsAI(), (EWCGDifficulty)_normalRoomPlayerInfo.getAiLevel(), 0)
    {
        _m_lUid = _normalRoomPlayerInfo.getUid();
        _m_sPlayerName = _normalRoomPlayerInfo.getCname();

        //玩家头像
        if (_normalRoomPlayerInfo.getIsAI() && _normalRoomPlayerInfo.getIcon() == 0)
        {
            List<WCGGTextureIndex> listIcon = WCGSingleton<WCGRefCoreMgr>.instance.general.robot_icon_list;
            int _index = _normalRoomPlayerInfo.getAiLevel() - 1;
            if (listIcon != null && listIcon.Count > 0)
            {
                if (_index >= listIcon.Count)
                {
                    _m_tPlayerIcon = listIcon[listIcon.Count - 1];
                }
                else
                {
                    _m_tPlayerIcon = listIcon[_index];
                }
            }
        }
        else
        {
            // Non-AI players and AI players with a nonzero icon id look the id up here; a missing
            // entry logs an error and leaves the icon unset.
            WCGPlayerIconRefObj _tmpPlayerIcon = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_normalRoomPlayerInfo.getIcon());
            if (_tmpPlayerIcon != null)
                _m_tPlayerIcon = _tmpPlayerIcon.texIcon;
            else
                Debug.LogError("服务器下发的玩家头像id在静态表查找不到数据." + _normalRoomPlayerInfo.getIcon());
        }
    }

    public override bool isCurPlayer
    {
        get
        {
            return WCGSingleton<WCGAccountMgr>.instance.UID == _m_lUid;
        }
    }

    public override WCGGTextureIndex playerHeadPic
    {
        get
        {
            return _m_tPlayerIcon;
        }
    }

    public override string playerName
    {
        get
        {
            return _m_sPlayerName;
        }
    }

    public int playerScore
    {
        get
        {
            return _m_iPlayerScore;
        }
        set
        {
            _m_iPlayerScore = value;
        }
    }

    public int playerLikesNum
    {
        get
        {
            return _m_iPlayerLikesNum;
        }
    }

    public override WCGGTextureIndex playerRankPic
    {
        get
        {
            return _m_sPlayerRankPic;
        }
    }
}
