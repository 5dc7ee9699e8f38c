/*
 * Parses position-based effects from text, in the same way as unit effects but without a target
 * type. WCGPosEffectSerializeInfo stores the effect type and raw info string, filled by readEffect
 * or readEffectList. On the first access of effectInfo it calls the base class's static
 * readEffectInfo, which picks the concrete readVariable by type, and the parsed object is then
 * cached. Each concrete class parses its colon-separated info string into private fields read
 * through getters. Some of them also derive values while parsing, such as a relation bit mask or a
 * maximum move distance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

[Serializable]
public abstract class _AWCGPosEffectInfo
{
    /// <summary>
    /// TRIGGER_EFFECT, SUMMON, SPECIAL, ROUND_MOVE, TELEPORT, PLAY_SFX and TIME_LAND each have a
    /// parser here; any other type returns null.
    /// </summary>
    public static _AWCGPosEffectInfo readEffectInfo(EWCGPosEffectType _effectType, string _infoStr)
    {
        switch (_effectType)
        {
            case EWCGPosEffectType.TRIGGER_EFFECT:
                return WCGPosEffectDoTrigger.readVariable(_infoStr);
            case EWCGPosEffectType.SUMMON:
                return WCGPosEffectSummon.readVariable(_infoStr);
            case EWCGPosEffectType.SPECIAL:
                return WCGPosEffectSpecial.readVariable(_infoStr);
            case EWCGPosEffectType.ROUND_MOVE:
                return WCGPosEffectRoundMove.readVariable(_infoStr);
            case EWCGPosEffectType.TELEPORT:
                return WCGPosEffectTeleport.readVariable(_infoStr);
            case EWCGPosEffectType.PLAY_SFX:
                return WCGPosEffectPlaySfx.readVariable(_infoStr);
            case EWCGPosEffectType.TIME_LAND:
                return WCGPosEffectTimeLand.readVariable(_infoStr);
            default:
                return null;
        }
    }

    public abstract EWCGPosEffectType effectType
    {
        get;
    }
}


#region 各位置效果
public class WCGPosEffectDoTrigger : _AWCGPosEffectInfo
{
    /// <summary>
    /// Created empty in the constructor, so the list exists even when no id parses.
    /// </summary>
    private List<long> _m_lTrigger_effect_list;
    public WCGPosEffectDoTrigger()
    {
        _m_lTrigger_effect_list = new List<long>();
    }
    public List<long> trigger_effect_list
    {
        get
        {
            return _m_lTrigger_effect_list;
        }
    }

    public override EWCGPosEffectType effectType
    {
        get
        {
            return EWCGPosEffectType.TRIGGER_EFFECT;
        }
    }

    /// <summary>
    /// Each ':'-separated piece is parsed as an id on its own. A bad piece is logged and skipped
    /// while the others are kept, so "5:x:7" gives [5, 7] and one error. An effect object is
    /// returned even when nothing parses; an empty string logs one error and yields an empty list.
    /// </summary>
    public static WCGPosEffectDoTrigger readVariable(string _str)
    {
        WCGPosEffectDoTrigger effect = new WCGPosEffectDoTrigger();
        string[] triggerArr = _str.Split(':');

        for (int i = 0; i < triggerArr.Length; i++)
        {
            try
            {
                effect.trigger_effect_list.Add(long.Parse(triggerArr[i]));
            }
            catch (Exception e)
            {
                Debug.LogError("位置效果配置错误 - TRIGGER_EFFECT example: enum:triggerId:triggerId.... Error Str: " + _str);
            }
        }

        return effect;
    }
}

public class WCGPosEffectPlaySfx : _AWCGPosEffectInfo
{
    private long _m_lSfxId;

    public long SfxID
    {
        get
        {
            return _m_lSfxId;
        }
    }

    public override EWCGPosEffectType effectType
    {
        get
        {
            return EWCGPosEffectType.PLAY_SFX;
        }
    }

    /// <summary>
    /// The whole info string is the sfx id; a value that long.Parse rejects is logged and null is
    /// returned.
    /// </summary>
    public static WCGPosEffectPlaySfx readVariable(string _str)
    {
        WCGPosEffectPlaySfx effect = new WCGPosEffectPlaySfx();

        try
        {
            effect._m_lSfxId = long.Parse(_str);
            return effect;
        }
        catch (Exception e)
        {
            Debug.LogError("效果配置错误 - play_sfx example: enum:sfx_id: Error Str: " + _str);
        }
        return null;
    }
}

public class WCGPosEffectRoundMove : _AWCGPosEffectInfo
{
    private int _m_iSearchTargetRange;
    private int _m_iRelationValue;
    private int _m_iMoveWeight;
    private int _m_iMoveDistance;
    private int _m_iMoveSpeed;
    private int _m_iMoveTimeMS;
    private WCGBothConditionGroupObj _m_cgTargetConditionObj;
    //暂定可以最大移动距离
    private float _m_fMaxMovDis;

    protected WCGPosEffectRoundMove()
        : base()
    {
        _m_iSearchTargetRange = 0;
        _m_iRelationValue = 0;
        _m_iMoveWeight = 0;
        _m_iMoveDistance = 0;
        _m_iMoveSpeed = 0;
        _m_iMoveTimeMS = 0;
        _m_cgTargetConditionObj = null;
        _m_fMaxMovDis = 0;
    }

    public int searchTargetRange
    {
        get
        {
            return _m_iSearchTargetRange;
        }
    }

    public int relationValue
    {
        get
        {
            return _m_iRelationValue;
        }
    }

    public int moveWeight
    {
        get
        {
            return _m_iMoveWeight;
        }
    }

    public int moveDistance
    {
        get
        {
            return _m_iMoveDistance;
        }
    }

    public int moveSpeed
    {
        get
        {
            return _m_iMoveSpeed;
        }
    }

    public int moveTimeMS
    {
        get
        {
            return _m_iMoveTimeMS;
        }
    }

    public WCGBothConditionGroupObj WCGBothConditionGroupObj
    {
        get
        {
            return _m_cgTargetConditionObj;
        }
    }

    /// <summary>
    /// Filled from speed and time during parsing, not read from the info string.
    /// </summary>
    public float maxMovDis
    {
        get
        {
            return _m_fMaxMovDis;
        }
    }

    public override EWCGPosEffectType effectType
    {
        get
        {
            return EWCGPosEffectType.ROUND_MOVE;
        }
    }

    public static WCGPosEffectRoundMove readVariable(string _str)
    {
        WCGPosEffectRoundMove effect = new WCGPosEffectRoundMove();
        // At most seven pieces are split off, so the seventh piece, the target condition group,
        // may itself contain ':'.
        string[] strArr = _str.Split(new char[] {':'}, 7);

        int count = strArr.Length;
        // Six leading fields are required: search range, relation, weight, distance, speed and
        // time in ms. Errors from int.Parse are not caught and reach the caller.
        if (count < 6)
        {
            Debug.LogError("Error Format for WCGEffectKnockRound -  example: enum:searchRange:relation:weight:distance:speed:time Error Str: " + _str);
            return null;
        }

        effect._m_iSearchTargetRange = int.Parse(strArr[0]);
        // An empty relation field gives all relations (30). When the string comes through
        // readEffectList, relation names must be joined with '$', because a ';' would already have
        // ended the effect entry there.
        effect._m_iRelationValue = WCGResCommon.readRelationBitValue(strArr[1]);
        effect._m_iMoveWeight = int.Parse(strArr[2]);
        effect._m_iMoveDistance = int.Parse(strArr[3]);
        effect._m_iMoveSpeed = int.Parse(strArr[4]);
        // Speed and time give maxMovDis as speed*10/time; for example, speed 50 and time 1000 give
        // 0.5. The division is done in float, so a time of 0 gives infinity, or NaN when speed is
        // also 0, rather than an exception.
        effect._m_iMoveTimeMS = int.Parse(strArr[5]);

        //过滤条件
        if (count > 6)
        {
            // Without a seventh piece the condition group stays null, as set in the constructor.
            effect._m_cgTargetConditionObj = global::WCGBothConditionGroupObj.readConditionGroupList(strArr[6]);
        }

        //效果计算
        effect._m_fMaxMovDis = effect._m_iMoveSpeed * 10f / effect._m_iMoveTimeMS;

        return effect;
    }
}

public class WCGPosEffectSpecial : _AWCGPosEffectInfo
{
	private EWCGPosEffectSpecialType _m_ePosEffectSpecialType;
	public EWCGPosEffectSpecialType PosEffectSpecialType
	{
		get
		{
			return _m_ePosEffectSpecialType;
		}
	}
	
	public override EWCGPosEffectType effectType
	{
		get
		{
			return EWCGPosEffectType.SPECIAL;
		}
	}
	
	public static WCGPosEffectSpecial readVariable(string _str)
	{
		WCGPosEffectSpecial effect = new WCGPosEffectSpecial();

		// There is no try/catch here, so an unknown special type name throws to the caller instead
		// of returning null.
		effect._m_ePosEffectSpecialType = (EWCGPosEffectSpecialType)Enum.Parse(typeof(EWCGPosEffectSpecialType), _str, true);

		return effect;
	}
}

public class WCGPosEffectSummon : _AWCGPosEffectInfo
{
    private EWCGUnitType _m_eUnitType;
    private long _m_lActorID;
    /// <summary>
    /// 召唤物等级
    /// </summary>
    private int _m_iLevel;
    /// <summary>
    /// 召唤物坐标偏移
    /// </summary>
    private WCGVariableGroupObj _m_sPosX;
    private WCGVariableGroupObj _m_sPosZ;
    /// <summary>
    /// 召唤物等级等式 - 根据参数改变
    /// </summary>
    private WCGVariableGroupObj _m_sLevelVariable;

    public EWCGUnitType UnitType
    {
        get
        {
            return _m_eUnitType;
        }
    }
    public long ActorID
    {
        get
        {
            return _m_lActorID;
        }
    }
    public int Level
    {
        get
        {
            return _m_iLevel;
        }
    }
    public WCGVariableGroupObj PosX
    {
        get
        {
            return _m_sPosX;
        }
    }
    public WCGVariableGroupObj PosZ
    {
        get
        {
            return _m_sPosZ;
        }
    }
    public WCGVariableGroupObj LevelVariable
    {
        get
        {
            return _m_sLevelVariable;
        }
    }

    public override EWCGPosEffectType effectType
    {
        get
        {
            return EWCGPosEffectType.SUMMON;
        }
    }

    /// <summary>
    /// Expects unit_type:actor_id:level, then an optional pos_x, pos_z and level formula, each read
    /// by WCGVariableGroupObj.readVariableGroup with its own error prefix. The split has no limit,
    /// so these formulas cannot contain ':'. Pieces past the sixth are ignored, and missing
    /// optional ones stay null.
    /// </summary>
    public static WCGPosEffectSummon readVariable(string _str)
    {
        WCGPosEffectSummon effect = new WCGPosEffectSummon();
        string[] strArr = _str.Split(':');

        int count = strArr.Length;
        if (count < 3)
        {
            Debug.LogError("位置效果配置错误 - pos effect summon example: enum:type:actorId:level(:pos_x:pos_z:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            effect._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), strArr[0], true);
            effect._m_lActorID = long.Parse(strArr[1]);
            effect._m_iLevel = int.Parse(strArr[2]);
            if (count > 3)
            {
                effect._m_sPosX = WCGVariableGroupObj.readVariableGroup(strArr[3], "summon 坐标X高级公式错误： ");
            }

            if (count > 4)
            {
                effect._m_sPosZ = WCGVariableGroupObj.readVariableGroup(strArr[4], "summon 坐标Z高级公式错误： ");
            }

            if (count > 5)
            {
                effect._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(strArr[5], "pos effect summon 等级高级公式错误： ");
            }
            return effect;
        }
        catch (Exception e)
        {
        }
        // Any parse exception is swallowed by the empty catch above and reported only by this log
        // line, and null is returned.
        Debug.LogError("位置效果配置错误 - pos effect summon example: enum:type:actorId:level(:pos_x:pos_z:level_calc) Error Str: " + _str);
        return null;
    }
}

public class WCGPosEffectTeleport : _AWCGPosEffectInfo
{
    private int _m_iMoveDis;
    private int _m_iKnockMoveTimeMS;
    private int _m_iMoveWeight;

    protected WCGPosEffectTeleport() : base()
    {
        _m_iMoveDis = 0;
        _m_iKnockMoveTimeMS = 0;
        _m_iMoveWeight = 0;
    }

    public int moveDis
    {
        get
        {
            return _m_iMoveDis;
        }
    }

    public int knockMoveTimeMS
    {
        get
        {
            return _m_iKnockMoveTimeMS;
        }
    }

    public int moveWeight
    {
        get
        {
            return _m_iMoveWeight;
        }
    }

    public override EWCGPosEffectType effectType
    {
        get
        {
            return EWCGPosEffectType.TELEPORT;
        }
    }

    /// <summary>
    /// Expects distance:time_ms[:weight]; "300:500" gives distance 300, time 500 and weight 0.
    /// Fewer than two pieces logs and returns null. Number errors are not caught and reach the
    /// caller.
    /// </summary>
    public static WCGPosEffectTeleport readVariable(string _str)
    {
        WCGPosEffectTeleport effect = new WCGPosEffectTeleport();
        string[] strArr = _str.Split(':');

        int count = strArr.Length;
        if (count < 2)
        {
            Debug.LogError("Error Format for WCGEffectKnockBack -  example: enum:distance:knock_move_time_ms(:weight) Error Str: " + _str);
            return null;
        }

        effect._m_iMoveDis = int.Parse(strArr[0]);
        effect._m_iKnockMoveTimeMS = int.Parse(strArr[1]);

        if (count > 2)
        {
            effect._m_iMoveWeight = int.Parse(strArr[2]);
        }

        return effect;
    }
}
#endregion

/// <summary>
/// Serializable raw form of one position effect: the effect type and info string are stored, and
/// the parsed object is built lazily.
/// </summary>
[Serializable]
public class WCGPosEffectSerializeInfo
{
    public EWCGPosEffectType effect_type;
    public string effect_info_str;

    [System.NonSerialized]
    private bool _m_bHasInit = false;
    [System.NonSerialized]
    private _AWCGPosEffectInfo _m_eiEffectInfo = null;
    public _AWCGPosEffectInfo effectInfo
    {
        get
        {
            // As with unit effects, the flag is set first, so a null parse result throws once and
            // later reads return null without throwing.
            if (!_m_bHasInit)
            {
                _m_bHasInit = true;
                _m_eiEffectInfo = _AWCGPosEffectInfo.readEffectInfo(effect_type, effect_info_str);
                if(_m_eiEffectInfo == null)
                {
                    throw new Exception("效果没有读取成功: " + effect_type + ":" + effect_info_str);
                }
            }
            return _m_eiEffectInfo;
        }
    }

    /// <summary>
    /// Splits at the first ':' only, so "SUMMON:a:b" gives type SUMMON and info "a:b". No colon
    /// (index -1) or a leading colon (index 0) returns null. An unknown type name throws.
    /// </summary>
    public static WCGPosEffectSerializeInfo readEffect(string _str)
    {
        int index = _str.IndexOf(':');
        if (0 >= index)
        {
            return null;
        }

        WCGPosEffectSerializeInfo effect = new WCGPosEffectSerializeInfo();

        string str = _str.Substring(0, index);
        effect.effect_type = (EWCGPosEffectType)Enum.Parse(typeof(EWCGPosEffectType), str, true);
        effect.effect_info_str = _str.Substring(index + 1);
        return effect;
    }

    /// <summary>
    /// Each ';'-separated entry is split at its first ':'. Entries without any colon, including the
    /// empty one after a trailing ';', are skipped instead of producing null items.
    /// </summary>
    public static List<WCGPosEffectSerializeInfo> readEffectList(string _str)
    {
        List<WCGPosEffectSerializeInfo> effList = new List<WCGPosEffectSerializeInfo>();
        string[] eff_str_array = _str.Split(new char[] { ';' });
        foreach (string eff_str in eff_str_array)
        {
            string[] parts = eff_str.Split(new char[] { ':' }, 2);
            if (parts.Length < 2)
            {
                continue;
            }

            WCGPosEffectSerializeInfo eff = new WCGPosEffectSerializeInfo();
            eff.effect_type = (EWCGPosEffectType)Enum.Parse(typeof(EWCGPosEffectType), parts[0], true);
            eff.effect_info_str = parts[1];
            effList.Add(eff);
        }
        return effList;
    }
}
