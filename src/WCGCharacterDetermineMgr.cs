using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Checks of text typed by the player (forbidden words, length, e-mail) and of text sent by the
/// server (language key or plain text).
/// </summary>
public class WCGCharacterDetermineMgr : WCGSingleton<WCGCharacterDetermineMgr>
{
    private List<string> _m_lIllegalList = new List<string>();

    /// <summary>
    /// Takes the forbidden words of the detector_character table (after it has loaded).
    /// </summary>
    public void init()
    {
        _m_lIllegalList.Clear();
        List<WCGDetectorCharacterRefObj> refList = WCGSingleton<WCGRefCoreMgr>.instance.detectorCharacterMap.getAllRefList();
        for (int i = 0; refList != null && i < refList.Count; i++)
        {
            if (refList[i] != null && !string.IsNullOrEmpty(refList[i].illegal_character))
            {
                _m_lIllegalList.Add(refList[i].illegal_character);
            }
        }
    }

    /// <summary>
    /// Whether the text holds a forbidden word (case is ignored).
    /// </summary>
    public bool isIllegal(string _text)
    {
        if (string.IsNullOrEmpty(_text))
        {
            return false;
        }
        for (int i = 0; i < _m_lIllegalList.Count; i++)
        {
            if (_text.IndexOf(_m_lIllegalList[i], StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool isSuitableLength(string _text, int _minLength, int _maxLength)
    {
        int length = null == _text ? 0 : _text.Length;
        return length >= _minLength && length <= _maxLength;
    }

    public bool checkEmailAdress(string _text)
    {
        return !string.IsNullOrEmpty(_text) && Regex.IsMatch(_text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    /// <summary>
    /// Text from the server is either a language key ("#*...") or plain text.
    /// </summary>
    public bool needTranslation(string _text)
    {
        return null != _text && _text.StartsWith("#*");
    }

    /// <summary>
    /// Plain text from the server arrives JSON-escaped ("\n", "\u4e2d"...); this gives it back as
    /// text. Text that is not a valid JSON string body is returned as it is.
    /// </summary>
    public string chgJson(string _text)
    {
        if (string.IsNullOrEmpty(_text) || _text.IndexOf('\\') < 0)
        {
            return _text;
        }
        try
        {
            return System.Text.Json.JsonSerializer.Deserialize<string>("\"" + _text + "\"");
        }
        catch (Exception)
        {
            return _text;
        }
    }

    /// <summary>
    /// How long ago something happened, as localized text.
    /// </summary>
    public string tranfromTime(long _overSeconds)
    {
        return WCGTimeUtil.SecondsToTime_Two(_overSeconds);
    }
}
