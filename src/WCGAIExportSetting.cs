/*
 * Stores two AI export numbers as a lazily created singleton under the "_wcg_ai_export" save path.
 * _makeSettingStr joins them as "version|count", and _initSettingStr splits that string back into
 * the fields. Each setter calls saveSetting after it changes a value.
 */
using System;
using System.Text;
using GarvaFen;

public class WCGAIExportSetting : _AALBasicSettingInfo
{
    static WCGAIExportSetting _g_instance;

    public static WCGAIExportSetting instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGAIExportSetting(_m_sAIExportPath);
            }
            return _g_instance;
        }
    }

    static string _m_sAIExportPath = "_wcg_ai_export";

    long _m_lAIExportAssetVersion;
    long _m_lAutoExpandResNum;

    public WCGAIExportSetting(string _savePath)
        : base(_savePath)
    {
        // The version stays at -1 until one is set or loaded.
        _m_lAIExportAssetVersion = -1;
        _m_lAutoExpandResNum = 0;
    }

    public long aiExportAssetVersion
    {
        get
        {
            return _m_lAIExportAssetVersion;
        }
    }
    public long autoExpandResNum
    {
        get
        {
            return _m_lAutoExpandResNum;
        }
    }

    public const char settingLocalSaveSplit = '|';
    protected override String _makeSettingStr()
    {
        StringBuilder strBuilder = new StringBuilder();
        // With version 12 and count 3, the saved string is "12|3".
        strBuilder.Append(_m_lAIExportAssetVersion);
        strBuilder.Append(settingLocalSaveSplit);
        strBuilder.Append(_m_lAutoExpandResNum);
        return strBuilder.ToString();
    }

    protected override void _initSettingStr(String _infoStr)
    {
        if (String.IsNullOrEmpty(_infoStr))
        {
            return;
        }
        // long.Parse throws on a part that is not a number; a string with one part sets only the
        // version.
        string[] strArr = _infoStr.Split(settingLocalSaveSplit);
        if (strArr.Length > 0)
        {
            _m_lAIExportAssetVersion = long.Parse(strArr[0]);
        }
        if (strArr.Length > 1)
        {
            _m_lAutoExpandResNum = long.Parse(strArr[1]);
        }
    }

    public void setAIExportAssetVersion(long _aiAssetVersion)
    {
        _m_lAIExportAssetVersion = _aiAssetVersion;
        saveSetting();
    }
    public void setAutoExpandAssetVersion(long _autoExpandAssetVersion)
    {
        // Zero is ignored, so a stored count is never overwritten with 0 through this setter.
        if (_autoExpandAssetVersion == 0)
        {
            return;
        }
        _m_lAutoExpandResNum = _autoExpandAssetVersion;
        saveSetting();
    }
}
