/*
 * Caches the local player's own state. This covers parameters in an int-keyed dictionary, the
 * current head icon, owned icons, the user state, voice switches and timed restrictions. setData
 * takes a server player-info message: it stores the uid and name, then rebuilds the parameters,
 * which also resolves the head icon from the HAED entry. Setters return false when nothing changed
 * so callers can skip UI work. The forbid and guild timers compare against whole seconds of
 * Time.realtimeSinceStartup.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;
using ZALSALIO;
using ZALSALIO.p003_NormalOp;
using Common;
using System;

//=========================================================
/**
@brief 玩家信息缓存
*/
public class WCGPlayerInfo : PlayerBaseInfo
{
    public WCGPlayerInfo()
    {
        _m_dPlayerParam = new Dictionary<int, long>();
        _m_lGainIconList = new List<WCGPlayerIconRefObj>();
    }

    public bool BindEmailAdress { 
        get { return _m_bBindEmailAdress; }
        set { _m_bBindEmailAdress = value; }
    }
    
    /// <summary>
    /// 玩家状态
    /// </summary>
    public EWCGUserState UserState { get { return _m_eUserState; } }  

    /// <summary>
    /// A player value that a formula reads (WCGPlayerVariablePlayerValue). Values the client does
    /// not keep, such as the amount recharged, read as 0.
    /// </summary>
    public long getValue(EWCGPlayerValueType _type)
    {
        // Level and the grade values come from this object's parameters, and the gem count comes
        // from the resource manager; any other type falls through to 0.
        switch (_type)
        {
            case EWCGPlayerValueType.LVL: return this[EWCGPlayerParam.LEVEL];
            case EWCGPlayerValueType.GEM_NUM: return WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GEM);
            case EWCGPlayerValueType.GRADE: return this[EWCGPlayerParam.GRADES];
            case EWCGPlayerValueType.MAXGRADES: return this[EWCGPlayerParam.MAXGRADES];
        }
        return 0;
    }

    /// <summary>
    /// 更新玩家参数
    /// </summary>
    /// <param name="_index"></param>
    /// <param name="_param"></param>
    /// <returns></returns>
    public bool updatePlayerParam(int _index, long _param)
    {
        // Overwrites an existing index or adds a new one; it returns false only when the
        // dictionary is missing.
        if (null == _m_dPlayerParam) { return false; }
        if (_m_dPlayerParam.ContainsKey(_index))
        {
            _m_dPlayerParam[_index] = _param;
            return true;
        }
        _m_dPlayerParam.Add(_index, _param);
        return true;
    }
    public override void setPlayerParam(List<ZALSALIO_PlayerParam> currencyList)
    {
        if (null == _m_dPlayerParam) { return; }
        // The whole parameter set is replaced, so indices absent from the new list disappear; a
        // repeated index in the list makes Dictionary.Add throw.
        _m_dPlayerParam.Clear();
        if (null != currencyList && null != _m_dPlayerParam)
        {
            ZALSALIO_PlayerParam playerParam = null;
            for (int i = 0; i < currencyList.Count; i++)
            {
                playerParam = currencyList[i];
                if (null == playerParam) { continue; }
                _m_dPlayerParam.Add(playerParam.getParamIndex(), playerParam.getValue());
            }
        }

        // Reading HAED with the dictionary indexer needs that entry in the list, since a missing
        // key throws.
        _m_tCurHead = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_m_dPlayerParam[(int)EWCGPlayerParam.HAED]);
    }
    public List<WCGPlayerIconRefObj> getAllPlayerIcon()
    {
        if(null == _m_lGainIconList) { return null; }
        // An empty list triggers a server request and returns null; setAllPlayerIcon fills the
        // list when the answer arrives, so callers must handle null.
        if (_m_lGainIconList.Count <= 0)
        {
            WCGSingleton<WCGPlayerMgr>.instance.reqAllPlayerIcon();
            return null;
        }
        
        return _m_lGainIconList;
    }
    public void setAllPlayerIcon(List<long> _iconList)
    {
        if (null == _iconList) { return; }
        List<WCGPlayerIconRefObj> _gainIconList = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getAllRefList();
        for (int i = 0; i < _gainIconList.Count; i++)
        {
            WCGPlayerIconRefObj _icon = _gainIconList[i];
            if (null == _icon) { continue; }
            // An icon counts as owned if it is free or its id is in the server's list; matches are
            // appended to the existing list.
            if (_icon.is_free || _iconList.Contains(_icon.id))
            {
                _m_lGainIconList.Add(_icon);
            }
        }
        
        // The detail window's icon grid is refreshed once the list is filled, which finishes the
        // request started by getAllPlayerIcon.
        WCGGGUIWndPlayerDetailInfo.instance.showHeadIconGrid();
    }
    public void setData(ZALSALIO_003_003_RetPlayerInfo _msg)
    {
		_m_lUid = _msg.getUid();
		_m_sPlayerName = _msg.getPlayerName();

        setPlayerParam(_msg.getPlayerParams());
    }
    public bool setPlayerName(string _name)
    {
        if (_m_sPlayerName == _name) { return false; }
        _m_sPlayerName = _name;
        return true;
    }
    public bool setPlayerLevel(int _level)
    {
        if (this[EWCGPlayerParam.LEVEL] == _level) { return false; }
        // Writes through the dictionary indexer, which adds the LEVEL entry if it was absent.
        _m_dPlayerParam[(int)EWCGPlayerParam.LEVEL] = _level;
        return true;
    }

    /// <summary>
    /// 设置声望，占星
    /// </summary>
    /// <param name="_gradesId"></param>
    /// <param name="_starHoner"></param>
    /// <param name="_legendScore"></param>
    /// <returns></returns>
    public bool setGradesInfo(long _gradesId, int _starHoner, long _legendScore)
    {
        // Any one of the three differing makes all three be rewritten; only an exact match on all
        // three returns false.
        if (_gradesId == this[EWCGPlayerParam.GRADES] &&
            _starHoner == this[EWCGPlayerParam.STARHONER] &&
            _legendScore == this[EWCGPlayerParam.LEGENDSCORE])
        {
            return false;
        }

        _m_dPlayerParam[(int)EWCGPlayerParam.GRADES] = _gradesId;
        _m_dPlayerParam[(int)EWCGPlayerParam.STARHONER] = _starHoner;
        _m_dPlayerParam[(int)EWCGPlayerParam.LEGENDSCORE] = _legendScore;

        return true;
    }

    /// <summary>
    /// 设置玩家状态
    /// </summary>
    /// <param name="_userState"></param>
    /// <returns></returns>
    public bool setUserState(EWCGUserState _userState)
    {
        if (_userState == _m_eUserState)
        {
            return false;
        }
        _m_eUserState = _userState;

        return true;
    }
    /// <summary>
    /// 获得新头像
    /// </summary>
    /// <param name="_icon"></param>
    public void gainUserIcon(long _icon)
    {
        if (null == _m_lGainIconList) { return; }
        _m_lGainIconList.Add(WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_icon));
    }
    /// <summary>
    /// 设置玩家头像
    /// </summary>
    /// <param name="_icon"></param>
    /// <returns></returns>
    public bool setUserIcon(long _icon)
    {
        WCGPlayerIconRefObj _tex = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_icon);
        // An id missing from the icon table leaves the current head unchanged and returns false.
        if (null == _tex) { return false; }
        _m_tCurHead = _tex;

        return true;
    }

    /// <summary>
    /// 自己作为房间玩家（假匹配界面显示用）：未准备、房主、在线，带段位信息
    /// </summary>
    public ZALSALIO_CustomRoomPlayer makeSelfPlayer()
    {
        ZALSALIO_CustomRoomPlayer player = new ZALSALIO_CustomRoomPlayer();
        player.setUid(_m_lUid);
        player.setName(_m_sPlayerName);
        // With no head icon resolved, icon id 0 is sent.
        player.setIcon(_m_tCurHead == null ? 0 : _m_tCurHead.id);
        player.setIsHost(true);
        player.setIsOnline(true);
        player.setGrades(this[EWCGPlayerParam.GRADES]);
        player.setStarhoner((int)this[EWCGPlayerParam.STARHONER]);
        player.setLegendscore(this[EWCGPlayerParam.LEGENDSCORE]);
        return player;
    }

    /// <summary>
    /// 假匹配的对手机器人：简单难度、随机种族，头像按难度取机器人头像
    /// </summary>
    public ZALSALIO_CustomRoomPlayer makeRobotPlayer()
    {
        // Only the online, AI, difficulty and random-race fields are set; uid, name and icon keep
        // their defaults.
        ZALSALIO_CustomRoomPlayer player = new ZALSALIO_CustomRoomPlayer();
        player.setIsOnline(true);
        player.setIsAI(true);
        player.setAiLevel((int)EWCGDifficulty.EASY);
        player.setIsRandomRace(true);
        return player;
    }

    private EWCGUserState _m_eUserState;            //玩家状态
    private bool _m_bBindEmailAdress;
    private List<WCGPlayerIconRefObj> _m_lGainIconList;        //已获得的头像列表

    public WCGPlayerStateMachine playerStateMachine = new WCGPlayerStateMachine();
    public WCGPlayerTeamStateMachine playerTeamStateMachine = new WCGPlayerTeamStateMachine();

    // Voice chat switches as the server last confirmed them.
    public bool IsSpeakerOn { get; set; }
    public bool IsMicroOn { get; set; }

    /// <summary>
    /// Matching is forbidden until this realtime second (see WCGPlayerMgr.forbidTime).
    /// </summary>
    public long ForbidEndTime { get; set; }

    /// <summary>
    /// Time is truncated to whole seconds: with ForbidEndTime 100 and realtime 95.7, the check is
    /// 100 &gt; 95, so the player is still forbidden until the clock reaches 100.
    /// </summary>
    public bool IsBeForbid { get { return ForbidEndTime > (long)UnityEngine.Time.realtimeSinceStartup; } }

    private long _m_lJoinGuildCDDoneTime;   // realtime second from which a guild may be joined

    public void setJoinGuildCDDoneTime(long _remainSec)
    {
        // The remaining seconds become an absolute deadline: 30 at realtime 12.9 gives 42, and
        // isJoinGuildCDDone turns true once truncated time reaches 42. Before any call the
        // deadline is 0, so joining is allowed.
        _m_lJoinGuildCDDoneTime = (long)UnityEngine.Time.realtimeSinceStartup + _remainSec;
    }

    public bool isJoinGuildCDDone()
    {
        return (long)UnityEngine.Time.realtimeSinceStartup >= _m_lJoinGuildCDDoneTime;
    }
}
