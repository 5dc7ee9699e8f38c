/*
 * Abstract base for AB triggers, where each subclass reports its own EWCGABTriggerType.
 * readABTrigger turns a type plus an info string into the matching subclass by calling that
 * class's static read.
 */
using UnityEngine;

public abstract class _AWCGBasicABTrigger
{
    public abstract EWCGABTriggerType triggerType{
        get;
    }

    protected _AWCGBasicABTrigger()
    {}

    public static _AWCGBasicABTrigger readABTrigger(EWCGABTriggerType _triggerType, string _infoStr)
    {
        // NONE and any type without a case here both return null, so a caller cannot tell an
        // unlisted type apart from NONE.
        switch (_triggerType) {
        case EWCGABTriggerType.NONE:
            return null;
        case EWCGABTriggerType.SET_AB_V:
            return WCGABTriggerSetIndexValue.read(_infoStr);
        case EWCGABTriggerType.CHG_AB_VALUE:
            return WCGABTriggerChgIndexValue.read(_infoStr);
        case EWCGABTriggerType.START_TIMER:
            return WCGABTriggeStartTimer.read(_infoStr);
        case EWCGABTriggerType.PRINT:
            return WCGABTriggerPrint.read(_infoStr);
        default:
            return null;
        }
    }
}
