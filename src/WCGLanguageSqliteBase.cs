using System;
using System.Collections.Generic;
using System.IO;
using GarvaFen;
using SQLite;
using UnityEngine;

/// <summary>
/// 文本语言表: the language database is a TextAsset of a resource core, written out under
/// persistentDataPath and opened there. It holds one table for each EWCGLanguage (EN_US, ZH_CN...)
/// of WCGLanguageObj rows, and a text is looked up by its key in the table of the current language.
/// Texts read are kept until the language changes (clearLanguageMap). The table opened last is the
/// one that WCGTextTranslate uses.
/// </summary>
public class WCGLanguageSqliteBase : _IWCGLanguageSqliteInterface
{
    private SQLiteConnection _m_scConnection;
    private Dictionary<string, string> _m_dicLanguageMap = new Dictionary<string, string>();

    /// <summary>
    /// 获取ResCore
    /// </summary>
    protected virtual ALResourceCore _resCore
    {
        get { return WCGGameResCore.instance; }
    }
    /// <summary>
    /// 获取ObjName
    /// </summary>
    protected virtual string _objName
    {
        get { return "game_language"; }
    }
    /// <summary>
    /// 获取资源路径
    /// </summary>
    protected virtual string _resPath
    {
        get { return "language/game_language"; }
    }

    /// <summary>
    /// Loads and opens the database; _doneDelegate runs when that is over, whether it opened or not.
    /// </summary>
    public void initDB(Action _doneDelegate)
    {
        _resCore.loadAsset(_resPath, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            TextAsset dbAsset = (_isSuc && null != _assetObj) ? _assetObj.load(_objName) as TextAsset : null;
            if (null == dbAsset)
            {
                Debug.LogError("Init language db: " + _resPath + " Error!!!");
            }
            else
            {
                clear();
                string dbPath = Application.persistentDataPath + "/" + _objName + ".db";
                File.WriteAllBytes(dbPath, dbAsset.bytes);
                _m_scConnection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly);
                // The game's texts (WCGText and the others) are translated by the table opened last
                WCGSingleton<WCGTextTranslate>.instance.regTranslateObj(this);
            }
            if (null != _doneDelegate)
            {
                _doneDelegate();
            }
        });
    }

    /// <summary>
    /// A key with no text, or asked before the database is open, comes back as it is.
    /// </summary>
    public string GetLanguage(string _key)
    {
        string text;
        if (_m_dicLanguageMap.TryGetValue(_key, out text))
        {
            return text;
        }
        if (null == _m_scConnection)
        {
            return _key;
        }
        List<WCGLanguageObj> rows = _m_scConnection.Query<WCGLanguageObj>(
            "SELECT * FROM " + WCGGameSetting.instance.getCurrentLanguage() + " WHERE Id = ?", _key);
        text = rows.Count > 0 ? rows[0].Langugae : _key;
        _m_dicLanguageMap[_key] = text;
        return text;
    }

    /// <summary>
    /// The text's placeholders {0}, {1}... take _args.
    /// </summary>
    public string getLanguage(string _langKey, params object[] _args)
    {
        return string.Format(GetLanguage(_langKey), _args);
    }

    public void clearLanguageMap()
    {
        _m_dicLanguageMap.Clear();
    }

    /// <summary>
    /// Closes the database; texts are then keys again until initDB.
    /// </summary>
    public void clear()
    {
        if (null != _m_scConnection)
        {
            _m_scConnection.Close();
            _m_scConnection = null;
        }
        _m_dicLanguageMap.Clear();
    }
}
