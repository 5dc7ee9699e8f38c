/*
 * Data objects for requests to the game's SDK agent. They are a restart request with no data, a
 * permission request carrying a callback id, and a local push registration with a title, content,
 * time of day, and repeat and enable flags. Fields are set only through the static factory methods
 * and read through getters.
 */
using UnityEngine;

///<summary>通知游戏代理重启游戏</summary>
public class WCGGGC2SDK_005_002_ReqReStartGame
{
    /// <summary>
    /// Carries no data.
    /// </summary>
    public WCGGGC2SDK_005_002_ReqReStartGame() { }
}

///<summary>通知游戏代理获取权限</summary>
public class WCGGGC2SDK_005_003_ReqPermessions
{
    /// <summary>
    /// Id the caller passes in, carried with the permission request.
    /// </summary>
    private int _m_iCallbackId;
    private string _m_sPermession;

    public WCGGGC2SDK_005_003_ReqPermessions() { }

    public int callbackId
    {
        get { return _m_iCallbackId; }
    }

    public string permession
    {
        get { return _m_sPermession; }
    }

    /// <summary>
    /// Builds a request from the permission string and callback id; the fields have no setters, so
    /// this is how they are filled.
    /// </summary>
    public static WCGGGC2SDK_005_003_ReqPermessions makeData(string _permession, int _callbackId)
    {
        WCGGGC2SDK_005_003_ReqPermessions tData = new WCGGGC2SDK_005_003_ReqPermessions();
        tData._m_iCallbackId = _callbackId;
        tData._m_sPermession = _permession;
        return tData;
    }
}

/// <summary>
/// 通知游戏代理 注册局部推送
/// </summary>
public class WCGGGC2SDK_005_004_ReqLocalPush
{
    /// <summary>
    /// 打开推送id
    /// </summary>
    private int _m_iPushId;

    /// <summary>
    /// 标题
    /// </summary>
    private string _m_sTitle;

    /// <summary>
    /// 推送文字内容
    /// </summary>
    private string _m_sContent;

    /// <summary>
    /// 推送时间 小时
    /// </summary>
    private int _m_iHour;

    /// <summary>
    /// 推送时间 分
    /// </summary>
    private int _m_iMinute;

    /// <summary>
    ///  推送时间 秒
    /// </summary>
    private int _m_iSecond;

    /// <summary>
    /// 循环推送开关
    /// </summary>
    private int _m_iIsRepeat;

    /// <summary>
    /// 推送开关
    /// </summary>
    private int _m_iIsPush;

    public WCGGGC2SDK_005_004_ReqLocalPush() { }

    public int pushId
    {
        get { return _m_iPushId; }
    }

    public string title
    {
        get { return _m_sTitle; }
    }

    public string content
    {
        get { return _m_sContent; }
    }

    /// <summary>
    /// Hour, minute and second are stored as given, with no range check.
    /// </summary>
    public int hour
    {
        get { return _m_iHour; }
    }

    public int minute
    {
        get { return _m_iMinute; }
    }

    public int second
    {
        get { return _m_iSecond; }
    }

    public int isRepeat
    {
        get { return _m_iIsRepeat; }
    }

    public int isPush
    {
        get { return _m_iIsPush; }
    }

    /// <summary>
    /// Copies every argument into a new request; the two bool flags become ints.
    /// </summary>
    public static WCGGGC2SDK_005_004_ReqLocalPush makeDate(int _pushId, string _title, string _content, int _hour, int _minute, int _second, bool _isRepeat, bool _isPush)
    {
        WCGGGC2SDK_005_004_ReqLocalPush tData = new WCGGGC2SDK_005_004_ReqLocalPush();
        tData._m_iPushId = _pushId;
        tData._m_sTitle = _title;
        tData._m_sContent = _content;
        tData._m_iHour = _hour;
        tData._m_iMinute = _minute;
        tData._m_iSecond = _second;
        // Example: _isRepeat true gives 1 and false gives 0; _isPush is converted the same way.
        tData._m_iIsRepeat = _isRepeat == true ? 1 : 0;
        tData._m_iIsPush = _isPush == true ? 1 : 0;

        return tData;
    }
}
