/*
 * Builds a RESET_CD effect from its config text, which readVariable parses as a single long group
 * id and exposes read-only through CdGroupID.
 */
using UnityEngine;

// 重置技能CD
public class WCGEffectResetSkill : _AWCGEffectInfo
{
    private long 			_m_lcdGroupID = 0;

    public WCGEffectResetSkill()
    {
    }

    public long CdGroupID 	{ get { return _m_lcdGroupID; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.RESET_CD;} }

    public static WCGEffectResetSkill readVariable(string _infoStr)
    {
        WCGEffectResetSkill res = new WCGEffectResetSkill();
        // There is no try here, so text that long.Parse rejects throws to the caller.
        res._m_lcdGroupID = long.Parse(_infoStr);
        return res;
    }
}
