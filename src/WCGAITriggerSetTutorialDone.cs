/*
 * Holds a SET_TUTORIAL_DONE trigger with one tutorial id, parsed as a long from the whole info
 * string.
 */
using System;
using UnityEngine;

public class WCGAITriggerSetTutorialDone : _AWCGBasicAITrigger
{
    private long _m_lTutorialId;

    public WCGAITriggerSetTutorialDone()
    {}

    public long tutorialId{
        get{
            return _m_lTutorialId;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.SET_TUTORIAL_DONE;
        }
    }

    public static WCGAITriggerSetTutorialDone read(string _str)
    {
        // Null or empty input is rejected up front with its own log message. Any other text that
        // long.Parse rejects, such as "5:1", is caught below and also returns null.
        if (string.IsNullOrEmpty(_str)) {
            Debug.LogError("效果配置错误 - WCGAITriggerSetTutorialDone example: enum:EWCGTutorialType， Error Str: " + _str);
            return null;
        }

        WCGAITriggerSetTutorialDone _tempResult = new WCGAITriggerSetTutorialDone();

        try{
            _tempResult._m_lTutorialId = long.Parse(_str);
            return _tempResult;

        } catch (Exception e){
            Debug.LogError("效果配置错误 - WCGAITriggerSetTutorialDone example: enum:id， Error Str: " + _str);
            return null;
        }
    }
}
