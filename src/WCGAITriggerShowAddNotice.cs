/*
 * Builds a SHOW_ADD_NOTICE trigger from relation:notice text. The part before the first colon
 * becomes a relation bit value through WCGResCommon.readRelationBitValue, and the rest is handed
 * to WCGBattleSpecialNoticeInfo.readIndex.
 */
using System;
using UnityEngine;

public class WCGAITriggerShowAddNotice : _AWCGBasicAITrigger
{
	private int _m_eRelationType;
	private WCGBattleSpecialNoticeInfo _m_lShowNoticeInfo;

	public WCGAITriggerShowAddNotice()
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
            return EWCGAITriggerType.SHOW_ADD_NOTICE;
        }
    }

    public static WCGAITriggerShowAddNotice read(string _infoStr)
    {
        WCGAITriggerShowAddNotice _tempResult = new WCGAITriggerShowAddNotice();
        // Nothing in read catches exceptions, so input without a colon makes the [1] index on the
        // next call throw, and the exception reaches the caller.
        _tempResult._m_eRelationType = WCGResCommon.readRelationBitValue(_infoStr.Split(new char[]{':'}, 2)[0]);
        _tempResult._m_lShowNoticeInfo = new WCGBattleSpecialNoticeInfo();
        _tempResult._m_lShowNoticeInfo.readIndex(_infoStr.Split(new char[]{':'}, 2)[1], string.Empty);
        return _tempResult;
    }
}
