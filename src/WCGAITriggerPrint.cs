/*
 * Holds a PRINT trigger whose text is the whole info string, stored unchanged with no parsing, so
 * read never logs an error or returns null.
 */
using UnityEngine;

public class WCGAITriggerPrint : _AWCGBasicAITrigger
{
	private string _m_sText;

	public WCGAITriggerPrint()
    {}

    public string text {
          get{
              return _m_sText;
          }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.PRINT;
        }
    }

    public static WCGAITriggerPrint read(string _infoStr)
    {
        WCGAITriggerPrint _tempResult = new WCGAITriggerPrint();
        _tempResult._m_sText = _infoStr;
        return _tempResult;
    }
}
