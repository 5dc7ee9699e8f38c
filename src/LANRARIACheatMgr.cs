/*
 * Routes console cheat text and keeps a short console log of the server's replies. Empty input
 * shows a one-button message box; text starting with "&" goes to the client-side handler, and
 * anything else is sent to the server as a GM command. Replies arrive later through
 * onReqGmCommand, which keeps the newest reply first and broadcasts the whole list via WinMsg.
 * getConsoleLogString turns that list into the text the console shows.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 作弊命令管理
/// </summary>
public class WCGCheatMgr : WCGSingleton<WCGCheatMgr>
{
    /// <summary>
    /// 客户端作弊
    /// </summary>
    public enum EWCGClienCheat
    {
        NONE,
        TUTORIAL,
    }

    private const int MAX_LOG_NUM = 10;
    private const string CLIENT_CHEAT_MARK = "&";

    private List<string> _m_lConsoleLogList = new List<string>();
    public List<string> consoleLogList
    {
        get
        {
            return _m_lConsoleLogList;
        }
    }

    /// <summary>
    /// Joins the entries newest first and puts "\n" only between them, so there is no trailing
    /// newline and an empty log gives an empty string.
    /// </summary>
    public string getConsoleLogString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        for (int i = 0; i < _m_lConsoleLogList.Count; i++)
        {
            if (i > 0)
            {
                stringBuilder.Append("\n");
            }
            stringBuilder.Append(_m_lConsoleLogList[i]);
        }
        return stringBuilder.ToString();
    }
    public void clearLog()
    {
        _m_lConsoleLogList.Clear();
        // Sends the same change message as a new reply, so listeners redraw the now empty list.
        WinMsg.SendMsg(WinMsgType.GEM_COMMAND_CONSOLE_LOG_CHANGE, _m_lConsoleLogList);
    }

    public void dealCheat(string _cheatString)
    {
        if (string.IsNullOrEmpty(_cheatString))
        {
            WCGPMesMgr.instance.showOneBtnMes("Please enter your cheat command", "Confirm", null);
            return;
        }
        // Only a leading mark selects the client path; a "&" later in the text still goes to the
        // server.
        if (!_cheatString.StartsWith(CLIENT_CHEAT_MARK))
        {
            reqGmCommand(_cheatString);
        }
        else
        {
            _dealClientCheat(_cheatString);
        }
    }

    private void _dealClientCheat(string _cheat)
    {
        // Only writes the command, mark included, to the Unity error log.
        Debug.LogError("1:  " + _cheat);
    }
    
    public void onReqGmCommand(string _consoleLog)
    {
        if (string.IsNullOrEmpty(_consoleLog))
        {
            UnityEngine.Debug.LogError("wtf, 服务器返回的是什么鬼? log:  " + _consoleLog);
            return;
        }
        // Index 0 holds the newest reply. Each call adds one entry, so dropping the single last
        // entry keeps the count at MAX_LOG_NUM or below: with 11 entries, index 10 (the oldest) is
        // removed.
        _m_lConsoleLogList.Insert(0, _consoleLog);
        int total = _m_lConsoleLogList.Count;
        if (total > MAX_LOG_NUM)
        {
            //最后一名怒删
            _m_lConsoleLogList.RemoveAt(total - 1);
        }

        //控制台写日志
        WinMsg.SendMsg(WinMsgType.GEM_COMMAND_CONSOLE_LOG_CHANGE, _m_lConsoleLogList);
    }

    /// <summary>
    /// 执行GM命令
    /// </summary>
    public void reqGmCommand(string _gmCommand)
    {
        // Sending does not touch the log; it grows only when onReqGmCommand receives the reply.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_005_ReqGmCommand(_gmCommand));
    }
}
