/*
 * Builds a SHOW_NOTICE effect by splitting its config at the first colon. The first part becomes
 * relation bits through WCGResCommon.readRelationBitValue, and the rest goes to a new
 * WCGBattleSpecialNoticeInfo through readIndex.
 */
using UnityEngine;

// 显示提示
public class WCGEffectShowNotice : _AWCGEffectInfo
{
    private int     _m_eRelationType;
    private WCGBattleSpecialNoticeInfo _m_lShowNoticeInfo;

    public WCGEffectShowNotice()
    {
    }

    public int RelationType { get { return _m_eRelationType; } }
    public WCGBattleSpecialNoticeInfo NoticeInfo { get { return _m_lShowNoticeInfo; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SHOW_NOTICE;} }

    public static WCGEffectShowNotice readVariable(string _str)
    {
        WCGEffectShowNotice res = new WCGEffectShowNotice();

        // A limit of two keeps any further colons in the notice part, so "a:b:c" splits into "a"
        // and "b:c".
        string[] _strArr = _str.Split(new char[]{':'},2);
        res._m_eRelationType = WCGResCommon.readRelationBitValue(_strArr[0]);

        res._m_lShowNoticeInfo  = new WCGBattleSpecialNoticeInfo();
        res._m_lShowNoticeInfo.readIndex(_strArr[1], string.Empty);

        return res;
    }
}
