/*
 * Builds a SHOW_NOTICE trigger from relation:notice text, splitting only at the first colon so the
 * notice part may contain further colons.
 */
using System;
using UnityEngine;

public class WCGAITriggerShowNotice : _AWCGBasicAITrigger
{
	private int _m_eRelationType;
	private WCGBattleSpecialNoticeInfo _m_lShowNoticeInfo;

	public WCGAITriggerShowNotice()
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
            return EWCGAITriggerType.SHOW_NOTICE;
        }
    }

    public static WCGAITriggerShowNotice read(string _infoStr)
    {
        WCGAITriggerShowNotice _tempResult = new WCGAITriggerShowNotice();
        // The relation part is read as a bit value by WCGResCommon.
        _tempResult._m_eRelationType = WCGResCommon.readRelationBitValue(_infoStr.Split(new char[]{':'}, 2)[0]);
        _tempResult._m_lShowNoticeInfo = new WCGBattleSpecialNoticeInfo();
        // The string is split a second time here. Input with no colon makes this [1] index throw,
        // and read does not catch it, so the caller sees the exception.
        _tempResult._m_lShowNoticeInfo.readIndex(_infoStr.Split(new char[]{':'}, 2)[1], string.Empty);
        return _tempResult;
    }
}
