/*
 * Builds a SHOW_SINGLE_NOTICE effect by splitting its config at the first colon. The relation bits
 * come from the first part, and everything after that colon is handed to a new
 * WCGBattleSpecialNoticeInfo through readIndex.
 */
using UnityEngine;

// 显示提示
public class WCGEffectShowSingleNotice : _AWCGEffectInfo
{
    private int     _m_eRelationType;
    private WCGBattleSpecialNoticeInfo _m_lShowNoticeInfo;

    public WCGEffectShowSingleNotice()
    {
    }

    public int RelationType { get { return _m_eRelationType; } }
    public WCGBattleSpecialNoticeInfo NoticeInfo { get { return _m_lShowNoticeInfo; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SHOW_SINGLE_NOTICE;} }

    public static WCGEffectShowSingleNotice readVariable(string _str)
    {
        WCGEffectShowSingleNotice res = new WCGEffectShowSingleNotice();

        // The split limit of two leaves later colons in the second part, so "a:b:c" becomes "a"
        // and "b:c".
        string[] _strArr = _str.Split(new char[]{':'},2);
        res._m_eRelationType = WCGResCommon.readRelationBitValue(_strArr[0]);

        res._m_lShowNoticeInfo  = new WCGBattleSpecialNoticeInfo();
        res._m_lShowNoticeInfo.readIndex(_strArr[1], string.Empty);

        return res;
    }
}
