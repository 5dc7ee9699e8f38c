/*
 * Builds a SHOW_SINGLE_NOTICE trigger. Text before the first colon is read as a relation bit
 * value, and the rest is read as notice info.
 */
using System;
using UnityEngine;

public class WCGAITriggerShowSingleNotice : _AWCGBasicAITrigger
{
	private int _m_eRelationType;
	private WCGBattleSpecialNoticeInfo _m_lShowNoticeInfo;

	public WCGAITriggerShowSingleNotice()
    {}

    public int RelationType {
        get{
            return _m_eRelationType;
        }
    }

    public WCGBattleSpecialNoticeInfo NoticeInfo {
        get{
            return _m_lShowNoticeInfo;
        }
    }

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.SHOW_SINGLE_NOTICE;
        }
    }

    public static WCGAITriggerShowSingleNotice read(string _infoStr)
    {
        WCGAITriggerShowSingleNotice _tempResult = new WCGAITriggerShowSingleNotice();
        _tempResult._m_eRelationType = WCGResCommon.readRelationBitValue(_infoStr.Split(new char[]{':'}, 2)[0]);
        _tempResult._m_lShowNoticeInfo = new WCGBattleSpecialNoticeInfo();
        // For example, "r:a:b" passes "r" to readRelationBitValue and "a:b" to readIndex with an
        // empty second argument. With no colon, the [1] index throws uncaught.
        _tempResult._m_lShowNoticeInfo.readIndex(_infoStr.Split(new char[]{':'}, 2)[1], string.Empty);
        return _tempResult;
    }
}
