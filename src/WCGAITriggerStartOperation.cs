/*
 * Holds a START_OP trigger with one operation id. read applies int.Parse to the whole string
 * without a catch, so malformed or null input throws to the caller instead of returning null.
 */
using UnityEngine;

public class WCGAITriggerStartOperation : _AWCGBasicAITrigger
{
    private int _m_iOpId;

    public WCGAITriggerStartOperation()
    {}

    public int OpId{
        get{
            return _m_iOpId;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.START_OP;
        }
    }

    public static WCGAITriggerStartOperation read(string _infoStr)
    {
        WCGAITriggerStartOperation _tempResult = new WCGAITriggerStartOperation();

        _tempResult._m_iOpId = int.Parse(_infoStr);

        return _tempResult;
    }
}
