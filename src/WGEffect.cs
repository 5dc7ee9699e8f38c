/*
 * Parses text-configured effects into typed effect objects. A list string is split into entries of
 * effect type, target type and info string. WCGEffectSerializeInfo keeps those three raw fields,
 * and on the first read of effectInfo it passes the type and info string to the effect manager
 * singleton, then caches the result. The base class's static readEffectInfo maps each effect type
 * to the matching class's readVariable. That parser reads the info string into private fields
 * exposed through read-only getters. Depending on the class, a parse failure either logs and
 * returns null or lets the exception escape.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

[Serializable]
public abstract class _AWCGEffectInfo
{
    /// <summary>
    /// Dispatches on the effect type to one parser per type. SET_G_BUF, MOVE and any type without a
    /// case return null, so callers get null rather than an exception for them.
    /// </summary>
    public static _AWCGEffectInfo readEffectInfo(EWCGEffectType _effectType, string _infoStr)
    {
        switch (_effectType)
        {
            case EWCGEffectType.DMG:
                return WCGEffectDmg.readVariable(_infoStr);
            // 光效相关
            case EWCGEffectType.PLAY_SFX:
                return WCGEffectPlaySfx.readVariable(_infoStr);
            case EWCGEffectType.DMG_S:
                return WCGEffectDmgSpecial.readVariable(_infoStr);
            case EWCGEffectType.DMG_N:
                return WCGEffectDmgNormal.readVariable(_infoStr);
            case EWCGEffectType.DMG_X:
                return WCGEffectDmgAbsorb.readVariable(_infoStr);
            case EWCGEffectType.HEAL:
                return WCGEffectHeal.readVariable(_infoStr);
            case EWCGEffectType.RMV_SP:
                return WCGEffectRemoveSP.readVariable(_infoStr);
            case EWCGEffectType.ADD_SP:
                return WCGEffectAddSP.readVariable(_infoStr);
            case EWCGEffectType.SET_HP:
                return WCGEffectSetHP.readVariable(_infoStr);
            case EWCGEffectType.SET_SP:
                return WCGEffectSetSP.readVariable(_infoStr);
            case EWCGEffectType.ADD_BUF:
                return WCGEffectAddBuff.readVariable(_infoStr);
            case EWCGEffectType.RM_BUF:
                return WCGEffectRmBuff.readVariable(_infoStr);
            case EWCGEffectType.RM_T_BUF:
                return WCGEffectRmTBuff.readVariable(_infoStr);
            case EWCGEffectType.SET_BUF:
                return WCGEffectSetBuff.readVariable(_infoStr);
            case EWCGEffectType.SET_G_BUF:
                return null;
            case EWCGEffectType.DEL_BUF:
                return WCGEffectDelBuff.readVariable(_infoStr);
            case EWCGEffectType.DEL_G_BUF:
                return WCGEffectDelGroupBuff.readVariable(_infoStr);
            case EWCGEffectType.DEL_T_BUF:
                return WCGEffectDelTypeBuff.readVariable(_infoStr);
            case EWCGEffectType.MOVE:
                return null;
            case EWCGEffectType.INTERRUPT:
                return WCGEffectInterrupt.readVariable(_infoStr);
            case EWCGEffectType.ADD_RES:
                return WCGEffectAddResources.readVariable(_infoStr);
            case EWCGEffectType.DEL_RES:
                return WCGEffectDelResources.readVariable(_infoStr);
            case EWCGEffectType.RESET_CD:
                return WCGEffectResetSkill.readVariable(_infoStr);
            case EWCGEffectType.SET_CITY_LV:
                return WCGEffectSetCityLevel.readVariable(_infoStr);
            case EWCGEffectType.SUMMON:
                return WCGEffectSummon.readVariable(_infoStr);
            case EWCGEffectType.SUMMON_POINT:
                return WCGEffectSummonPoint.readVariable(_infoStr);
            case EWCGEffectType.CHG_ACTOR:
                return WCGEffectChgActor.readVariable(_infoStr);
            case EWCGEffectType.CHG_MODEL:
                return WCGEffectChgModel.readVariable(_infoStr);
            case EWCGEffectType.PLAY_POS_SFX:
                return WCGEffectPlayPosSfx.readVariable(_infoStr);
            case EWCGEffectType.COLL_RES:
                return WCGEffectCollectResources.readVariable(_infoStr);
            case EWCGEffectType.COLL_RES_SHARE:
                return WCGEffectCollectResourcesShare.readVariable(_infoStr);
            case EWCGEffectType.SPECIAL:
                return WCGEffectSpecial.readVariable(_infoStr);
            case EWCGEffectType.TAKE_AREA:
                return WCGEffectTakeArea.readVariable(_infoStr);
            case EWCGEffectType.SHOW_NOTICE:
                return WCGEffectShowNotice.readVariable(_infoStr);
            case EWCGEffectType.FORCE_ACTION:
                return WCGEffectForceAction.readVariable(_infoStr);
            case EWCGEffectType.SHOW_SINGLE_NOTICE:
                return WCGEffectShowSingleNotice.readVariable(_infoStr);
            case EWCGEffectType.CREATE:
                return WCGEffectCreate.readVariable(_infoStr);
            case EWCGEffectType.DO_TRIG:
                return WCGEffectDoTrig.readVariable(_infoStr);
            case EWCGEffectType.SET_AI_V:
                return WCGEffectSetAiValue.readVariable(_infoStr);
            case EWCGEffectType.SHOW_MINIMAP_NOTICE:
                return WCGEffectMiniMapNotice.readVariable(_infoStr);
            case EWCGEffectType.ADD_CARD:
                return WCGEffectTeamAddCardInBattle.readVariable(_infoStr);
            case EWCGEffectType.EFFECT:
                return WCGEffectEffect.readVariable(_infoStr);
            case EWCGEffectType.SINGLE_MOVE:
                return WCGEffectSingleMove.readVariable(_infoStr);
            case EWCGEffectType.ROUND_MOVE:
                return WCGEffectRoundMove.readVariable(_infoStr);
            case EWCGEffectType.SOUND_PLAY:
                return WCGEffectSoundPlay.readVariable(_infoStr);
            case EWCGEffectType.HIT_SOUND_PLAY:
                {
                    return WCGEffectHitSoundPlay.readVariable(_infoStr);
                }
            case EWCGEffectType.CHG_BK_MUSIC:
                return WCGEffectChgBackGroundMusic.readVariable(_infoStr);
            case EWCGEffectType.ADD_RACE_SKILL:
                return WCGEffectAddRaceSkill.readVariable(_infoStr);
            case EWCGEffectType.SUMMON_SHARE:
                return WCGEffectSummonShare.readVariable(_infoStr);
            case EWCGEffectType.SUMMON_POINT_SHARE:
                return WCGEffectSummonPointShare.readVariable(_infoStr);
            case EWCGEffectType.CREATE_SHARE:
                return WCGEffectCreateShare.readVariable(_infoStr);
            case EWCGEffectType.SHOW_TUTORIAL:
                return WCGEffectShowTutorial.readVariable(_infoStr);
            case EWCGEffectType.TELEPORT:
                return WCGEffectTeleport.readVariable(_infoStr);
            case EWCGEffectType.POS_EFF:
                return WCGEffectPosEff.readVariable(_infoStr);
            default:
                return null;
        }
    }

    /// <summary>
    /// The shown subclasses return the same constant under which readEffectInfo builds them.
    /// </summary>
    public abstract EWCGEffectType effectType
    {
        get;
    }
}

#region 各效果
public class WCGEffectTakeArea : _AWCGEffectInfo
{
    private EWCGEffectTargetType _m_eAreaTargetType;
    public EWCGEffectTargetType AreaTargetType
    {
        get
        {
            return _m_eAreaTargetType;
        }
    }

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.TAKE_AREA;
        }
    }

    /// <summary>
    /// The whole info string is a single target type name. An unknown name is caught and logged,
    /// and the method returns null.
    /// </summary>
    public static WCGEffectTakeArea readVariable(string _str)
    {
        WCGEffectTakeArea effect = new WCGEffectTakeArea();

        try
        {
            effect._m_eAreaTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), _str, true);
            return effect;
        }
        catch(Exception e)
        {
            Debug.LogError("效果配置错误TAKE_AREA -  example: enum:target Error Str: " + _str);
        }
        return null;
    }
}

public class WCGEffectTeamAddCardInBattle : _AWCGEffectInfo
{
    private long _m_lCardId;
    /// <summary>
    /// Defaults to 1, so an info string holding only a card id still gives level 1.
    /// </summary>
    private int _m_lCardLevel = 1;

    public long cardID
    {
        get
        {
            return _m_lCardId;
        }
    }

    public int cardLevel
    {
        get
        {
            return _m_lCardLevel;
        }
    }

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_CARD;
        }
    }

    /// <summary>
    /// Expects card_id[:level]: "1001:3" gives id 1001 and level 3, and "1001" keeps level 1.
    /// Pieces after the second are ignored. A piece that fails to parse is logged and null is
    /// returned.
    /// </summary>
    public static WCGEffectTeamAddCardInBattle readVariable(string _str)
    {
        WCGEffectTeamAddCardInBattle effect = new WCGEffectTeamAddCardInBattle();
        string[] strArr = _str.Split(':');

        int count = strArr.Length;
        if (count == 0)
        {
            Debug.LogError("效果配置错误 - WCGEffectTeamAddCard example: enum:card_id: Error Str: " + _str);
            return null;
        }

        try
        {
            effect._m_lCardId = long.Parse(strArr[0]);
            if (count > 1)
            {
                effect._m_lCardLevel = int.Parse(strArr[1]);
            }

            return effect;
        }
        catch(Exception e)
        {
            Debug.LogError("效果配置错误 - WCGEffectTeamAddCard example: enum:card_id: Error Str: " + _str);
        }
        return null;
    }
}

public class WCGEffectTeleport : _AWCGEffectInfo
{
    private EWCGEffectTargetType _m_eTeleportTargetType;
    private int _m_iMoveDis;
    private int _m_iKnockMoveTimeMS;
    private int _m_iMoveWeight;

    /// <summary>
    /// Protected, so code outside the class gets instances only through readVariable.
    /// </summary>
    protected WCGEffectTeleport () : base()
    {
        _m_eTeleportTargetType = EWCGEffectTargetType.NONE;
        _m_iMoveDis = 0;
        _m_iKnockMoveTimeMS = 0;
        _m_iMoveWeight = 0;
    }

    public EWCGEffectTargetType teleportTargetType
    {
        get
        {
            return _m_eTeleportTargetType;
        }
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

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.TELEPORT;
        }
    }

    /// <summary>
    /// Expects target:distance:time_ms with an optional fourth weight. For example,
    /// "NONE:300:500:2" gives distance 300, time 500 and weight 2, and the weight stays 0 when
    /// omitted. Fewer than three pieces logs and returns null. A bad enum name or number is not
    /// caught, so its exception reaches the caller.
    /// </summary>
    public static WCGEffectTeleport readVariable(string _str)
    {
        WCGEffectTeleport effect = new WCGEffectTeleport();
        string[] strArr = _str.Split(':');

        int count = strArr.Length;
        if (count < 3)
        {
            Debug.LogError("Error Format for WCGEffectKnockBack -  example: enum:ins:tar:distance:knock_move_time_ms(:weight) Error Str: " + _str);
            return null;
        }

        effect._m_eTeleportTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), strArr[0], true);

        effect._m_iMoveDis = int.Parse(strArr[1]);
        effect._m_iKnockMoveTimeMS = int.Parse(strArr[2]);

        if (count > 3)
        {
            effect._m_iMoveWeight = int.Parse(strArr[3]);
        }

        return effect;
    }
}
#endregion

/// <summary>
/// Serializable raw form of one effect: only the three public fields are stored, and the parsed
/// effect object is built from them on demand.
/// </summary>
[Serializable]
public class WCGEffectSerializeInfo
{
    public EWCGEffectType effect_type;
    public EWCGEffectTargetType target_type;
    public string effect_info_str;

    /// <summary>
    /// Both cache fields are excluded from serialization, so a deserialized instance starts
    /// unparsed and parses again on first access.
    /// </summary>
    [System.NonSerialized]
	private bool _m_bHasInit = false;
    [System.NonSerialized]
    private _AWCGEffectInfo _m_eiEffectInfo = null;
    public _AWCGEffectInfo effectInfo
    {
        get
        {
            // The flag is set before parsing, so a failed read throws only on the first access.
            // Later accesses find the flag set and return the cached null without throwing, and
            // the same holds if the manager call itself throws.
            if (!_m_bHasInit)
            {
                _m_bHasInit = true;
                _m_eiEffectInfo = WCGSingleton<G_WCGEffectMgr>.instance.readEffectInfo(effect_type, effect_info_str);
                if (_m_eiEffectInfo == null)
                {
                    throw new Exception("效果没有读取成功: " + effect_type + ":" + effect_info_str);
                }
            }
            return _m_eiEffectInfo;
        }
    }

    /// <summary>
    /// Entries are separated by ';' and each is split into at most three pieces at ':', so the info
    /// string keeps its own colons. For example, "DMG:NONE:10:20" gives type DMG, target NONE and
    /// info "10:20". Entries with fewer than three pieces, such as the empty one after a trailing
    /// ';', are skipped. An unknown type or target name throws.
    /// </summary>
    public static List<WCGEffectSerializeInfo> readEffectList(string _str)
    {
        List<WCGEffectSerializeInfo> effList = new List<WCGEffectSerializeInfo>();
        string[] eff_str_array = _str.Split(new char[] { ';' });
        foreach(string eff_str in eff_str_array)
        {
            string[] parts = eff_str.Split(new char[] { ':' }, 3);
            if (parts.Length < 3)
            {
                continue;
            }

            WCGEffectSerializeInfo eff = new WCGEffectSerializeInfo();
            eff.effect_type = (EWCGEffectType)Enum.Parse(typeof(EWCGEffectType), parts[0], true);
            eff.target_type = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), parts[1], true);
            eff.effect_info_str = parts[2];
            effList.Add(eff);
        }
        return effList;
    }
}
