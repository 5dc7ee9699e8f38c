/*
 * Holds the battle's opponent list, filled through RegPlayer, and finds opponents by group object,
 * group id or uid. PlayerVoiceSettingChg copies a voice setting onto each opponent with the
 * matching uid, mirrors it into WCGPlayerMgr when the uid is the local player's, then raises
 * onPlayerVoiceSettingChg. The GetMapGroupObj overloads fall back to the first opponent's group
 * when no entry matches.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 战斗信息
/// </summary>
public class WCGBattleInfo
{
    /// <summary>
    /// 玩家列表
    /// </summary>
    public List<_AWCGOpponent> opponentList = new List<_AWCGOpponent>();

    /// <summary>
    /// Raised when a player's voice switches change in battle.
    /// </summary>
    public System.Action onPlayerVoiceSettingChg;

    #region 方法-实例化
    public WCGBattleInfo()
    {
    }
    #endregion

    public _AWCGOpponent GetPlayer(WCGMapGroupObj _group)
    {
        // Matches by reference and returns the first hit, or null when none matches.
        for ( int i = 0; i < opponentList.Count; ++i )
        {
            if (opponentList[i].groupObj == _group)
                return opponentList[i];
        }

        return null;
    }

    public _AWCGOpponent GetPlayer(int _groupId)
    {
        for (int i = 0; i < opponentList.Count; ++i)
        {
            // Each entry's groupObj is dereferenced to read its id.
            if (opponentList[i].groupObj.id == _groupId)
                return opponentList[i];
        }

        return null;
    }

    /// <summary>
    /// Keeps a player's new voice switches on the opponent; the player's own are also kept as the
    /// account's state.
    /// </summary>
    public void PlayerVoiceSettingChg(long _uid, Common.Common_VoiceSetting _voiceSetting)
    {
        // A null setting returns before any opponent is updated or the event is raised.
        if (_voiceSetting == null)
        {
            return;
        }
        // Every opponent with this uid is updated, not just the first.
        for (int i = 0; i < opponentList.Count; ++i)
        {
            if (opponentList[i].uid == _uid)
            {
                opponentList[i].setVoiceSetting(_voiceSetting);
            }
        }
        if (_uid == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            WCGSingleton<WCGPlayerMgr>.instance.setPlayerSpeakerState(_voiceSetting.getIsSpeakerOn());
            WCGSingleton<WCGPlayerMgr>.instance.setPlayerMaicroState(_voiceSetting.getIsMicroOn());
        }
        // Raised whenever the setting is non-null, even if no opponent matched.
        if (onPlayerVoiceSettingChg != null)
        {
            onPlayerVoiceSettingChg();
        }
    }

    public void RegPlayer(_AWCGOpponent _player)
    {
        this.opponentList.Add(_player);
    }

    public WCGMapGroupObj GetMapGroupObj( long _uid )
    {
        if (opponentList == null || opponentList.Count == 0)
            return null;

        for ( int i = 0; i < this.opponentList.Count;++i)
        {
            if (this.opponentList[i].uid == _uid )
                return this.opponentList[i].groupObj;
        }

        // An unmatched uid returns the first opponent's group; null comes only from an empty list.
        return this.opponentList[0].groupObj;
    }

    public WCGMapGroupObj GetMapGroupObj()
    {
        if (opponentList == null || opponentList.Count == 0)
            return null;

        for (int i = 0; i < this.opponentList.Count; ++i)
        {
            // Returns the group of the first opponent flagged isCurPlayer, otherwise the first
            // opponent's.
            if (opponentList[i].isCurPlayer)
                return opponentList[i].groupObj;
        }

        return opponentList[0].groupObj;
    }
}
