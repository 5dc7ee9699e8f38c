/// <summary>
/// 文本翻译
/// </summary>
public class WCGTextTranslate : WCGSingleton<WCGTextTranslate>
{
    /// <summary>
    /// Null until regTranslateObj is called; while null, both getLanguage overloads return their
    /// key unchanged.
    /// </summary>
    private _IWCGLanguageSqliteInterface _m_toTranslateObj;

    /// <summary>
    /// Replaces any earlier registration; passing null brings back the pass-through behaviour.
    /// </summary>
    public void regTranslateObj(_IWCGLanguageSqliteInterface _obj)
    {
        _m_toTranslateObj = _obj;
    }

    /// <summary>
    /// WCGText calls this for text with an asterisk in either of its first two characters.
    /// </summary>
    public string getLanguage(string _str)
    {
        if (_m_toTranslateObj == null) return _str;
        return _m_toTranslateObj.GetLanguage(_str);
    }
    public string getLanguage(string _langKey, params object[] _args)
    {
        if (_m_toTranslateObj == null) return _langKey;
        return _m_toTranslateObj.getLanguage(_langKey, _args);
    }
}
