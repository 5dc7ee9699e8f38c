/*
 * Holds a SPECIAL trigger whose subtype is the whole info string, parsed into
 * EWCGAITriggerSpecialType ignoring case. Enum.Parse is not caught, so an unknown name throws to
 * the caller and read never returns null.
 */
using System;
using UnityEngine;

public class WCGAITriggerSpecial : _AWCGBasicAITrigger
{
	private EWCGAITriggerSpecialType _m_eType;

	public WCGAITriggerSpecial()
    {}

    public EWCGAITriggerSpecialType Type {
        get{
            return _m_eType;
        }
    }

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.SPECIAL;
        }
    }

    public static WCGAITriggerSpecial read(string _infoStr)
    {
        WCGAITriggerSpecial _tempResult = new WCGAITriggerSpecial();

        _tempResult._m_eType = (EWCGAITriggerSpecialType)Enum.Parse(typeof(EWCGAITriggerSpecialType), _infoStr, true);

        return _tempResult;
    }
}
