/*
 * Parses team trigger configuration. readTriggerList splits 'TYPE:data;TYPE:data' into
 * WCGTeamTriggerObj entries that hold the type and raw data, and each entry turns its data into a
 * typed trigger on first access of triggerInfo. _AWCGBasicTeamTrigger.readAITrigger picks the
 * parser: SUMMON gives unit type, actor id and level, EFFECT_ID gives a list of ids, and other
 * types give null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

//AI事件相关
public abstract class _AWCGBasicTeamTrigger
{
    public abstract EWCGTeamTriggerType triggerType { get; }

    protected _AWCGBasicTeamTrigger()
    { }

    /// <summary>
    /// Only SUMMON and EFFECT_ID have parsers here. Other types give null, which triggerInfo logs.
    /// </summary>
    static public _AWCGBasicTeamTrigger readAITrigger(EWCGTeamTriggerType _triggerType, string _infoStr)
    {
        if (_triggerType == EWCGTeamTriggerType.SUMMON)
        {
            return WCGTeamTriggerSummon.read(_infoStr);
        }
        if (_triggerType == EWCGTeamTriggerType.EFFECT_ID)
        {
            return WCGTeamTriggerEffectID.read(_infoStr);
        }

        return null;
    }
}



// 指挥官技能 - 召唤
public class WCGTeamTriggerSummon : _AWCGBasicTeamTrigger
{
    public EWCGUnitType UnitType => _m_lUnitType;
    public long         ActorId  => _m_lActorId;
    public int          Level    => _m_iLevel;

    EWCGUnitType _m_lUnitType;
    long          _m_lActorId;
    int          _m_iLevel;
    public override EWCGTeamTriggerType triggerType
    {
        get { return EWCGTeamTriggerType.SUMMON; }
    }
    /// <summary>
    /// Data is 'unitType:actorId:level', for example a unit type name followed by ':1001:3'. The
    /// unit type name is case-insensitive, and parts beyond the third are ignored. Too few parts or
    /// a bad value logs the expected format and returns null.
    /// </summary>
    public static WCGTeamTriggerSummon read(string _infoStr)
    {
        var          _r      = new WCGTeamTriggerSummon();
        var          _strAry = _infoStr.Split(':');
        if (_strAry.Length < 3)
        {
            Debug.LogError("ai 指挥官技能SUMMON配置错误 正确配置: 枚举:单位类型:id:等级");
            return null;
        }

        try
        {
            _r._m_lUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), _strAry[0], true);
            _r._m_lActorId = long.Parse(_strAry[1]);
            _r._m_iLevel = int.Parse(_strAry[2]);
            return _r;
        }
        catch (Exception)
        {
            Debug.LogError("ai 指挥官技能SUMMON配置错误 正确配置: 枚举:单位类型:id:等级");
            return null;
        }
    }
}

public class WCGTeamTriggerEffectID : _AWCGBasicTeamTrigger
{
    public List<long> EffectList => _m_lEffectList;

    List<long> _m_lEffectList = new List<long>();
    
    public override EWCGTeamTriggerType triggerType
    {
        get { return EWCGTeamTriggerType.EFFECT_ID; }
    }

    /// <summary>
    /// Every ':'-separated part must be a long, and there is no catch, so one bad part throws out
    /// of here. Example: '11:12' gives [11, 12].
    /// </summary>
    public static WCGTeamTriggerEffectID read(string _infoStr)
    {
        var          _r      = new WCGTeamTriggerEffectID();
        var          _strAry = _infoStr.Split(':');
        _r._m_lEffectList = new List<long>();
        for (int i = 0; i < _strAry.Length; i++)
        {
            _r._m_lEffectList.Add(long.Parse(_strAry[i]));
        }

        return _r;
    }
}

[Serializable]
public class WCGTeamTriggerObj
{
    public EWCGTeamTriggerType triggerType;
    public string                       infoStr;

    [NonSerialized] bool                  _m_bInit = false;
    [NonSerialized] _AWCGBasicTeamTrigger _m_cTriggerInfo;

    /// <summary>
    /// Parsed once on first access and cached, null included. infoStr is then cleared, so set
    /// triggerType and infoStr before reading this.
    /// </summary>
    public _AWCGBasicTeamTrigger triggerInfo
    {
        get
        {
            if (false == this._m_bInit)
            {
                _m_bInit       = true;
                _m_cTriggerInfo = _AWCGBasicTeamTrigger.readAITrigger(this.triggerType, this.infoStr);
                if (null == _m_cTriggerInfo)
                    Debug.LogError("事件数据读取失败:" + this.triggerType + ":" + this.infoStr);
                this.infoStr = string.Empty;
            }

            return _m_cTriggerInfo;
        }
    }
    //格式 :
    //读取触发器列表, 枚举:数据内容;枚举:数据内容
    public static List<WCGTeamTriggerObj> readTriggerList(string _str)
    {
        var _tList = new List<WCGTeamTriggerObj>();
        // Only the first ':' in each entry splits type from data, so SUMMON data like 'x:1001:3'
        // keeps its own colons. A missing type, NONE or an empty entry from a trailing ';' returns
        // null for the whole list. An unknown type name makes Enum.Parse throw.
        foreach (var _singleConditionStr in _str.Split(';'))
        {
            var _splitIdx = _singleConditionStr.IndexOf(':');
            if (0 >= _splitIdx)
                return null;

            var _typeStr    = _singleConditionStr.Substring(0, _splitIdx);
            var _type       = (EWCGTeamTriggerType)Enum.Parse(typeof(EWCGTeamTriggerType), _typeStr, true);
            var _dataStr = _singleConditionStr.Substring(_splitIdx + 1);

            if (EWCGTeamTriggerType.NONE == _type)
                return null;

            var _t = new WCGTeamTriggerObj();
            _t.triggerType = _type;
            _t.infoStr    = _dataStr;

            _tList.Add(_t);
        }

        return _tList;
    }
}
