/*
 * Gathers timestamped battle log lines in memory while the game setting showDebug is on, and
 * writes them to one file under persistentDataPath/WCGBattleLog. Init, the BattleLog overload of
 * AddLog and ExportLog are marked Conditional on UNITY_EDITOR, so calls to them are removed from
 * builds without that symbol. The string overload of AddLog is always compiled in.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class WCGBattleLogMgr : WCGSingleton<WCGBattleLogMgr>
{
    List<string> _m_lLogList = new List<string>();


    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public void Init()
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
        // Clears earlier entries so that the next export covers only what is added after this
        // call.
        _m_lLogList.Clear();
    }

    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public void AddLog( BattleLog _log )
    {
        if( !WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug )
        {
            return;
        }
        _m_lLogList.Add( "时间轴:" + _log.Timeline + "->" + _log.GetLog() );
    }

    /// <summary>
    /// 添加log
    /// </summary>
    /// <param name="_timeLine">当前战斗时间</param>
    /// <param name="_log">要输出的内容</param>
    public void AddLog( long _timeLine, string _log )
    {
        if( !WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug )
        {
            return;
        }
        _m_lLogList.Add( "时间轴:" + _timeLine + "->" + _log );
    }
    
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public void ExportLog( string _fileName )
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            return;
        }
        string filePath = Application.persistentDataPath + "/WCGBattleLog/" + _fileName;
        if (System.IO.File.Exists(filePath))
        {
            File.Delete(Path.GetFullPath(filePath));
        }

        if (!System.IO.Directory.Exists(Application.persistentDataPath + "/WCGBattleLog"))
        {
            System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/WCGBattleLog");
        }

        using( StreamWriter _sWriter = File.CreateText(filePath) )
        {
            // Entries are joined with a dashed separator line between them.
            _sWriter.Write( string.Join( "\n---------------------------------------------\n", _m_lLogList.ToArray() ) );
        }
        
    }

}
