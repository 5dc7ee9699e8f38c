/*
 * Fetches an on/off table for game functions from the PHP backend and answers whether a given
 * function is enabled. reqDownloadPHPGameFunctionConfig needs WCGPHPConfigMgr to have downloaded
 * first, posts the game and platform ids synchronously, and feeds the reply text to
 * onDownloadPHPGameFunctionConfigSuc. That method parses the JSON into GameFunctionObj entries,
 * then sets isDownloadSuc and runs the stored callback. If parsing fails, it instead shows a
 * message whose button quits the application. isEnable then looks ids up in the parsed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

using System.Net;
using System.Collections;
using System.IO;
using LitJson;

/// <summary>
/// Read-only pair of a function id and whether the backend marks that function enabled.
/// </summary>
public class GameFunctionObj
{
    private EWCGPHPGameFunctionId _m_eGameFunctionId;
    private bool _m_bIsEnable;

    public GameFunctionObj(EWCGPHPGameFunctionId _gameFunctionId, bool _isEnable)
    {
        _m_eGameFunctionId = _gameFunctionId;
        _m_bIsEnable = _isEnable;
    }

    public EWCGPHPGameFunctionId gameFunctionId
    {
        get { return _m_eGameFunctionId; }
    }

    public bool isEnable
    {
        get { return _m_bIsEnable; }
    }
}

/// <summary>
/// PHP 游戏功能开关配置管理
/// </summary>
public class WCGPHPGameFunctionConfigMgr : WCGSingleton<WCGPHPGameFunctionConfigMgr>
{
    /// <summary>
    /// Appended to the login config's userSignUrl to form the request URL.
    /// </summary>
    private const string REQADDRESS = "/Source/index/type/103";

    /// <summary>
    /// Replaced by each request and run only after a successful parse.
    /// </summary>
    private System.Action _m_dDownloadSuc;
    private bool _m_bIsDownloadSuc = false;
    private List<GameFunctionObj> _m_lGameFunctionList;

    public WCGPHPGameFunctionConfigMgr()
    {
        _m_bIsDownloadSuc = false;
        _m_lGameFunctionList = new List<GameFunctionObj>();
    }

    #region 属性方法

    /// <summary>
    /// 判断配置是否下载成功
    /// </summary>
    public bool isDownloadSuc
    {
        get { return _m_bIsDownloadSuc; }
    }

    #endregion

    /// <summary>
    /// 获取下载请求的Url
    /// </summary>
    /// <returns></returns>
    private string _getDownloadUrl()
    {
        // Returns null while the base PHP config is not yet downloaded, because its userSignUrl is
        // needed to build the URL.
        if(WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
        {
            return string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, REQADDRESS);
        }
        return null;
    }

    /// <summary>
    /// Expects a JSON array of objects, and clears the list first so each reply replaces the
    /// previous table. Entries without "id" are skipped, "st" must be exactly 1 to enable, and a
    /// missing "st" means enabled. For example, [{"id":3,"st":0},{"id":5}] yields 3 disabled and 5
    /// enabled. An exception while parsing returns false and leaves the entries added so far in the
    /// list.
    /// </summary>
    private bool analysisgData(string _phpRetStr)
    {
        if (string.IsNullOrEmpty(_phpRetStr))
        { return false ; }
        try
        {
            JsonData jdata_PHPRet = JsonMapper.ToObject(_phpRetStr);
            if (null == jdata_PHPRet)
            { return false; }

            JsonData jdata_gameFunctionDataList = null;
            GameFunctionObj gameFunctionData = null;

            EWCGPHPGameFunctionId gid = EWCGPHPGameFunctionId.NONE;
            bool isEnable = true;
            _m_lGameFunctionList.Clear();
            for (int i = 0; i < jdata_PHPRet.Count; i++)
            {
                jdata_gameFunctionDataList = jdata_PHPRet[i];
                if (null == jdata_gameFunctionDataList)
                { continue; }

                if (jdata_gameFunctionDataList.Keys.Contains("id") && null != jdata_gameFunctionDataList["id"])
                { gid = (EWCGPHPGameFunctionId)int.Parse(jdata_gameFunctionDataList["id"].ToString()); }
                else
                { continue; }
                
                if (jdata_gameFunctionDataList.Keys.Contains("st") && null != jdata_gameFunctionDataList["st"])
                { isEnable = int.Parse(jdata_gameFunctionDataList["st"].ToString()) == 1 ? true : false; }
                else 
                { isEnable = true; }

                gameFunctionData = new GameFunctionObj(gid, isEnable);

                _m_lGameFunctionList.Add(gameFunctionData);
            }

            return true;
        }
        catch (Exception e)
        {
            Debug.LogError("解析PHP游戏功能开关配置数据异常，php return str:" + _phpRetStr + " - " + e.Message);
            return false;
        }
    }

    public void reqDownloadPHPGameFunctionConfig(System.Action _onDownSucCallBack)
    {
        // Cleared at the start, so isDownloadSuc reads false during the request, after the early
        // return and after a failed parse.
        _m_bIsDownloadSuc = false;
        _m_dDownloadSuc = _onDownSucCallBack;
        // Without the base config there is no URL, so the method logs and returns without running
        // the stored callback.
        if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
        {
            Debug.LogError("wcgPHPConfigMgr 没有下载成功，无法下载该配置");
            return;
        }

        IDictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("gameid", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId);
        parameters.Add("platform", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString());

        // The response is read to the end synchronously and handled before the reader and stream
        // are closed.
        HttpWebResponse response = WCGSingleton<WCGHttpPost>.instance.CreatePostHttpResponse(_getDownloadUrl(), parameters);
        Stream stream = response.GetResponseStream();
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        string phpRetString = reader.ReadToEnd();

        onDownloadPHPGameFunctionConfigSuc(phpRetString);


        reader.Close();
        stream.Close();
    }

    /// <summary>
    /// 下载游戏功能配置成功
    /// </summary>
    /// <param name="_phpRetStr"></param>
    public void onDownloadPHPGameFunctionConfigSuc(string _phpRetStr)
    {
        // A parse failure gives the player only a message whose confirm button quits the
        // application; the callback is not run.
        if (analysisgData(_phpRetStr))
        {
            _m_bIsDownloadSuc = true;
            if (null != _m_dDownloadSuc)
            { _m_dDownloadSuc(); }
        }
        else
        {
            Debug.LogError("下载PHP游戏功能开关配置失败,解析失败 ");
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*sever_still_close"),
                                              WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), () =>
                                              {
                                                  UnityEngine.Application.Quit();
                                              });
        }
    }

    /// <summary>
    /// 根据游戏功能id， 获取该功能是否开启
    /// </summary>
    /// <param name="_gfId"></param>
    /// <returns></returns>
    public bool isEnable(EWCGPHPGameFunctionId _gfId)
    {
        // Functions default to enabled: a null list and an id missing from the table both return
        // true, and this also holds before any download.
        if (null == _m_lGameFunctionList)
        {
            return true;
        }

        GameFunctionObj gameFunctionObj = _m_lGameFunctionList.Find(item => item.gameFunctionId == _gfId);
        if (gameFunctionObj == null)
        {
            return true;
        }
        else
        {
            return gameFunctionObj.isEnable;
        }
    }
}
