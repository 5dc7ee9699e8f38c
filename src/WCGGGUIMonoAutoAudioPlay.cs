/*
 * Passes audio-enable requests, keyed by a long resource id, to one registered handler. Until
 * regTranslateObj supplies a non-null handler, setEnableAudio does nothing.
 */
using UnityEngine;
using GarvaFen;
public class WCGGGUIMonoAutoAudioPlay : WCGSingleton<WCGGGUIMonoAutoAudioPlay>
{
    public void regTranslateObj(_IWCGAutoAudioPlayInterface _obj)
    {
        // A later registration replaces the earlier handler.
        _m_toTranslateObj = _obj;
    }


    public void setEnableAudio(long _resID)
    {
        if (_m_toTranslateObj == null)
        {
            return;
        }

        _m_toTranslateObj.setEnableAudio(_resID);

    }

    _IWCGAutoAudioPlayInterface _m_toTranslateObj = null;
}
