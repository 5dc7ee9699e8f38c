/*
 * Holds local game options as a lazily created singleton saved under a fixed path. Five values are
 * joined with '|' and split back on load. setCurrentLanguage and the switch setters save only when
 * a value changes, but setUsingAudio and setHighFrame apply their value to the Unity engine on
 * every call. Loading applies the saved audio and frame rate again.
 */
using System;
using System.Text;
using GarvaFen;

public class WCGGameSetting : _AALBasicSettingInfo
{
    static WCGGameSetting _g_instance;

    static string _m_sPath = "cachesetting_070927";

    bool _m_bDisableFaceReceived;
    EWCGLanguage _m_eLang;

    long _m_lEmailBindingCDTime;

    /// <summary>
    /// Audio starts on, while high frame and low actor clarity start off until a saved string says
    /// otherwise.
    /// </summary>
    bool _m_bUsingAudio = true;
    bool _m_bUsingHighFrame;
    bool _m_bUsingLowActorClarity;

    public WCGGameSetting(string _savePath)
        : base(_savePath)
    {

    }

    public bool disableFaceReceived
    {
        get
        {
            return _m_bDisableFaceReceived;
        }
        set
        {
            _m_bDisableFaceReceived = value;
        }
    }

    public static WCGGameSetting instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGameSetting(_m_sPath);
            }
            return _g_instance;
        }
    }

    public long EmailBindingCDTime
    {
        get
        {
            return _m_lEmailBindingCDTime;
        }
        set
        {
            _m_lEmailBindingCDTime = value;
        }
    }

    public EWCGLanguage getCurrentLanguage()
    {
        // An unset language reads as EN_US, but the stored value stays NONE so setDeviceLanguage
        // can still fill it in.
        if (_m_eLang == EWCGLanguage.NONE)
        {
            return EWCGLanguage.EN_US;
        }
        return _m_eLang;
    }

    public const char settingLocalSaveSplit = '|';
    /// <summary>
    /// The face flag, the language, then the audio, frame and actor clarity switches are saved, for
    /// example "1|EN_US|1|0|0". The disableFaceReceived and EmailBindingCDTime setters do not save.
    /// </summary>
    protected override String _makeSettingStr()
    {
        StringBuilder strBuilder = new StringBuilder();
        strBuilder.Append(_m_bDisableFaceReceived ? "1" : "0");
        strBuilder.Append(settingLocalSaveSplit);
        strBuilder.Append(_m_eLang.ToString());
        strBuilder.Append(settingLocalSaveSplit).Append(_m_bUsingAudio ? "1" : "0");
        strBuilder.Append(settingLocalSaveSplit).Append(_m_bUsingHighFrame ? "1" : "0");
        strBuilder.Append(settingLocalSaveSplit).Append(_m_bUsingLowActorClarity ? "1" : "0");
        return strBuilder.ToString();
    }

    protected override void _initSettingStr(String _infoStr)
    {
        if (String.IsNullOrEmpty(_infoStr))
        {
            return;
        }
        string[] strArr = _infoStr.Split(settingLocalSaveSplit);
        if (strArr.Length > 0)
        {
            int retTmp = 0;
            if (int.TryParse(strArr[0], out retTmp))
            {
                // A first part that is not a number leaves the flag unchanged, and any non-zero
                // number means true.
                _m_bDisableFaceReceived = retTmp == 0 ? false : true;
            }
        }
        if (strArr.Length > 1)
        {
            // The name is matched ignoring case; a name that is not an EWCGLanguage member throws
            // an ArgumentException.
            _m_eLang = (EWCGLanguage)Enum.Parse(typeof(EWCGLanguage), strArr[1], true);
        }
        // Settings saved before the switches existed keep the defaults.
        if (strArr.Length > 4)
        {
            // Audio turns off only on an exact "0", while the other two switches turn on only on
            // an exact "1", so unreadable text gives audio on and the others off.
            _m_bUsingAudio = strArr[2] != "0";
            _m_bUsingHighFrame = strArr[3] == "1";
            _m_bUsingLowActorClarity = strArr[4] == "1";
            // The saved switches take effect as they are read.
            setUsingAudio(_m_bUsingAudio);
            // The fields already hold these values, so the setters only apply volume and frame
            // rate and skip saving; low actor clarity has no effect applied here.
            setHighFrame(_m_bUsingHighFrame);
        }
    }
    public void setDeviceLanguage(EWCGLanguage _languageType)
    {
        // Only an unset language is filled, so a loaded or chosen language wins over the device
        // language; nothing is saved here.
        if (_m_eLang != EWCGLanguage.NONE)
        {
            return;
        }
        _m_eLang = _languageType;
    }
    public void setCurrentLanguage(EWCGLanguage _lang)
    {
        // Setting the same language again neither logs nor saves.
        if (_m_eLang == _lang)
        {
            return;
        }

        UnityEngine.Debug.Log("Language changed from\"" + _m_eLang.ToString() + "\"to\"" + _lang.ToString() + "\"");

        _m_eLang = _lang;

        saveSetting();
    }

    public bool usingAudio { get { return _m_bUsingAudio; } }

    public bool UsingHighFrame { get { return _m_bUsingHighFrame; } }

    public bool usingLowActorClarity { get { return _m_bUsingLowActorClarity; } }

    /// <summary>
    /// Applies the game sound switch to the listener volume (voice chat may have forced it to 0)
    /// and saves it.
    /// </summary>
    public void setUsingAudio(bool _use)
    {
        UnityEngine.AudioListener.volume = _use ? 1f : 0f;
        // The volume is applied before the equality check, so calling again with the same value
        // still restores it.
        if (_m_bUsingAudio == _use)
        {
            return;
        }
        _m_bUsingAudio = _use;
        saveSetting();
    }

    /// <summary>
    /// 60 frames per second when high, else the 30 that WCGGame.Init sets; saved.
    /// </summary>
    public void setHighFrame(bool _high)
    {
        // The frame rate is applied on every call, even when the saved value does not change.
        UnityEngine.Application.targetFrameRate = _high ? 60 : 30;
        if (_m_bUsingHighFrame == _high)
        {
            return;
        }
        _m_bUsingHighFrame = _high;
        saveSetting();
    }

    /// <summary>
    /// Only the saved flag changes; nothing is applied to the engine here.
    /// </summary>
    public void setActorClarity(bool _low)
    {
        if (_m_bUsingLowActorClarity == _low)
        {
            return;
        }
        _m_bUsingLowActorClarity = _low;
        saveSetting();
    }
}
