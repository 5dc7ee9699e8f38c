/*
 * Resolves targets that need no search: the AI's own actor, its owner, or a fixed point taken from
 * the actor's current or birth position or from the AI's cached position. read maps the config
 * text to one of these kinds by enum name, matching case-insensitively.
 */
using System;

public class WCGAITarSpecial : _AWCGBasicAITar
{
    private EWCGAITarSpecialType _m_eSpecialType; // 搜索条件

    protected WCGAITarSpecial()
    {
        _m_eSpecialType = EWCGAITarSpecialType.NONE;
    }

    public override EWCGAITarType tarType
    {
        get
        {
            return EWCGAITarType.SPECIAL;
        }
    }

    // 查找目标
    public override _AWCGAIBasicTarInfo selectTar(WCGActorAI _ai, long _timeline)
    {
        if (null == _ai || null == _ai.actor)
        {
            return null;
        }
        // Uses _ai.actor directly rather than getTarActor, so the owner-target flag has no effect
        // on this kind.
        if (_m_eSpecialType == EWCGAITarSpecialType.SELF)
        {
            return new WCGAITarAllInfoInstance(_ai.actor);
        }
        else if (_m_eSpecialType == EWCGAITarSpecialType.SELF_POS)
        {
            return new WCGAITarInfoPos(_ai.actor.CenterPos);
        }
        else if (_m_eSpecialType == EWCGAITarSpecialType.OWNER)
        {
            return new WCGAITarAllInfoInstance(_ai.actor.Owner);
        }
        else if (_m_eSpecialType == EWCGAITarSpecialType.BIRTH_POS)
        {
            return new WCGAITarInfoPos(_ai.actor.BirthPos);
        }
        else if (_m_eSpecialType == EWCGAITarSpecialType.CACHE_POS)
        {
            return new WCGAITarInfoPos(_ai.cachePos);
        }
        // NONE, the constructor default, and any other kind give no target.
        return null;
    }

    // 根据字符串构建对象
    public static WCGAITarSpecial read(string _infoStr)
    {
        WCGAITarSpecial res = new WCGAITarSpecial();
        res._m_eSpecialType = (EWCGAITarSpecialType)Enum.Parse(typeof(EWCGAITarSpecialType), _infoStr, true);
        return res;
    }
}
