/*
 * Base for AI target rules. Each subclass decides how selectTar finds a target, while this class
 * holds the shared inheritance and owner flags. It also turns config strings into subclasses. The
 * string overload of readAITar splits off the type name before the first colon and dispatches to
 * the matching subclass's read. Only after that does it set the three flags, so subclass readers
 * never see them.
 */
using System;
using ALBasicProtocolPack;
using UnityEngine;
using OBLANOR.p010_BattleOp;
using ZALSALIO.p010_BattleOp;

public abstract class _AWCGBasicAITar
{
    /// <summary>
    /// When set, the sort subclasses check the AI's previous target even if another condition chose
    /// it.
    /// </summary>
    protected bool _m_bInheritA; // 继承条件前继续向前查询，查询直到A不能继承
    /// <summary>
    /// Exposed through InheritB; this class does not read it otherwise.
    /// </summary>
    protected bool _m_bInheritB; // 继承条件后继续向下查询，查询直到B不能继承
    protected bool _m_bIsOwnerTar; // 是否是所属角色对应的目标

    protected _AWCGBasicAITar()
    {
    }
    public abstract EWCGAITarType tarType
    {
        get;
    }
    public bool InheritB
    {
        get
        {
            return _m_bInheritB;
        }
    }
    public abstract _AWCGAIBasicTarInfo selectTar(WCGActorAI _ai, long _timeline);
    /// <summary>
    /// Gives the actor whose position and relations drive the search: the AI's owner when
    /// _m_bIsOwnerTar is set, else the AI's own actor. Returns null when the AI or its actor is
    /// null.
    /// </summary>
    public WCGActorLogic getTarActor(WCGActorAI _ai)
    {
        if (null == _ai || null == _ai.actor)
        {
            return null;
        }
        if (_m_bIsOwnerTar)
        {
            return _ai.actor.Owner;
        }
        else
        {
            return _ai.actor;
        }
    }

    // 读取完整AI目标指向
    public static _AWCGBasicAITar readAITar(string _infoStr, bool _inheritBefore, bool _inherit, bool _ownerTar)
    {
        // 解析搜索条件类型
        int typeIndex = _infoStr.IndexOf(':');
        // IndexOf returns -1 with no colon and 0 for an empty type name, and both give null. For
        // example, "SPECIAL:SELF" splits into "SPECIAL" and "SELF".
        if (0 >= typeIndex)
        {
            return null;
        }
        string tarTypeStr = _infoStr.Substring(0, typeIndex);
        // The type name is matched case-insensitively.
        EWCGAITarType tarType = (EWCGAITarType)Enum.Parse(typeof(EWCGAITarType), tarTypeStr, true);
        string infoSubStr = _infoStr.Substring(typeIndex + 1);
        _AWCGBasicAITar tmptarInfo = readAITar(tarType, infoSubStr);
        if (null != tmptarInfo)
        {
            tmptarInfo._m_bInheritA = _inheritBefore;
            tmptarInfo._m_bInheritB = _inherit;
            tmptarInfo._m_bIsOwnerTar = _ownerTar;
        }
        return tmptarInfo;
    }

    // 根据类型创建条件对象
    public static _AWCGBasicAITar readAITar(EWCGAITarType _tarType, string _infoStr)
    {
        // Types without a branch here return null, which the string overload passes on without
        // setting flags.
        if (EWCGAITarType.SPECIAL == _tarType)
        {
            return WCGAITarSpecial.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_TAR == _tarType)
        {
            return WCGAITarNearest.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_TAR_D_COND == _tarType)
        {
            return WCGAITarNearestCondition.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_TAR_S_COND == _tarType)
        {
            return WCGAITarNearestSCondition.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_ALL == _tarType)
        {
            return WCGAITarNearAll.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_ALL_D_COND == _tarType)
        {
            return WCGAITarNearAllCondition.read(_infoStr);
        }
        else if (EWCGAITarType.NEAR_ALL_S_COND == _tarType)
        {
            return WCGAITarNearAllSCondition.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_TAR == _tarType)
        {
            return WCGAITarSort.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_TAR_S_COND == _tarType)
        {
            return WCGAITarSortSCondition.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_TAR_D_COND == _tarType)
        {
            return WCGAITarSortCondition.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_ALL == _tarType)
        {
            return WCGAITarSortAll.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_ALL_S_COND == _tarType)
        {
            return WCGAITarSortAllSCondition.read(_infoStr);
        }
        else if (EWCGAITarType.SORT_ALL_D_COND == _tarType)
        {
            return WCGAITarSortAllCondition.read(_infoStr);
        }
        return null;
    }
}
