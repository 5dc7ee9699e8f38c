/*
 * Holds a SOUND_PLAY trigger with a list of audio ids read from colon-separated text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGAITriggerSoundPlay : _AWCGBasicAITrigger
{
    private List <long> _m_lAudioIDList;

    public WCGAITriggerSoundPlay()
    {}

    public List <long> AudioIDList{
        get{
            return _m_lAudioIDList;
        }
    }

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.SOUND_PLAY;
        }
    }

    public static WCGAITriggerSoundPlay read(string _infoStr)
    {
        WCGAITriggerSoundPlay _tempResult = new WCGAITriggerSoundPlay();
        _tempResult._m_lAudioIDList = new List <long> ();

        string [] _tempInfoList = _infoStr.Split(new char[]{':'});

        // Each part is parsed separately, and one that long.Parse rejects is logged and skipped.
        // So "3:oops:4" gives [3, 4], and read never returns null.
        for (int i=0;i<_tempInfoList.Length;i++) {
            try{
                _tempResult._m_lAudioIDList.Add(long.Parse(_tempInfoList[i]));
            } catch (Exception e){
                Debug.LogError("Error Format for WCGEffectSoundPlayer -  example: enum:groupId:groupId.... Error Str: " + _infoStr);
            }
        }

        return _tempResult;
    }
}
