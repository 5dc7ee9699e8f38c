/*
 * Loads the shop goods table from the PHP backend through the SDK bridge and keeps it for lookups
 * by SDK product id or server goods id. reqGameGoodsInfo counts attempts and builds the request
 * from the login config and device OS, then hands it to WCGSDKAccessMgr. onDownloadSucCallBack
 * takes a reply, parses its two-part JSON and reports true or false to the stored callback.
 * onDownloadFailCallBack schedules another request. After three attempts, the next request reports
 * false instead. setShowPriceBySDK later fills in SDK-formatted prices and raises onShowPriceChg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using LitJson;
using GarvaFen;

/// <summary>
/// 游戏商品信息配置
/// </summary>
public class WCGPHPGameGoodsInfoConfig : WCGServerGoodsRefObj, _IGoodsInfo
{
    /// <summary>
    /// Product id on the SDK side, taken from the reply's AppGoodID; getGoodsInfo(string) matches
    /// on it.
    /// </summary>
    public string sdkGoodsId;
    /// <summary>
    /// Read from the backend's Sort field and left at 0 when that field is absent.
    /// </summary>
    public int index;
    /// <summary>
    /// Filled from the ';'-separated activityId field; stays null when that field is missing.
    /// </summary>
    public List<string> activityIdList;			//产品活动ID

    /// <summary>
    /// Empty until setShowPriceBySDK supplies a price for this goods id.
    /// </summary>
    public string ShowPriceBySDK;               //从SDK获取的格式化价格

    public EWCGRechargeGoodsChannelType goodsChannel;			//商品的支付渠道

    /// <summary>
    /// These _IGoodsInfo members return empty text and a null icon; the parsed name, description
    /// and icon are kept in the inherited goods_name, goods_desc and icon fields.
    /// </summary>
    public string getGoodsName()
    {
        return string.Empty;
    }

    public string getGoodsDesc()
    {
        return string.Empty;
    }

    public WCGGTextureIndex getGoodsIcon()
    {
        return null;
    }

    public WCGPHPGameGoodsInfoConfig() { }
}

/// <summary>
/// 游戏商品配置PHP管理类
/// </summary>
public class WCGPHPGoodsConfigMgr : WCGSingleton<WCGPHPGoodsConfigMgr>
{
    /// <summary>
    /// Number of requests sent in one cycle before reqGameGoodsInfo reports false.
    /// </summary>
    private const int TRYDOWNLOADCOUNT = 3;

    /// <summary>
    /// Sent as the type parameter and also appended to the request URL path.
    /// </summary>
    private const int REQPHPURLTYPE = 402;                      //请求商品数据的type 

    private List<WCGPHPGameGoodsInfoConfig> _m_lGameGoodsInfoList;
    private System.Action<bool> _m_dDownloadCallBack;
    private bool _m_bIsDownloadSuc;
    /// <summary>
    /// Attempts made in the current cycle. It resets to 0 whenever a cycle ends in a result, when
    /// the step is skipped, and in clearAll.
    /// </summary>
    private int _m_iTryDownloadIndex;

    /// <summary>
    /// Raised by setShowPriceBySDK with the goods id and the formatted price.
    /// </summary>
    private System.Action<long, string> _m_dOnShowPriceChg;          //当价格确定发生改变时


    public WCGPHPGoodsConfigMgr()
    {
        _m_lGameGoodsInfoList = new List<WCGPHPGameGoodsInfoConfig>();
        _m_bIsDownloadSuc = false;
        _m_iTryDownloadIndex = 0;
    }

    #region 属性方法

    /// <summary>
    /// 游戏商品信息列表
    /// </summary>
    public List<WCGPHPGameGoodsInfoConfig> goodsInfoCfgList
    {
        get { return _m_lGameGoodsInfoList; }
    }

    /// <summary>
    /// 判断配置是否下载成功
    /// </summary>
    public bool isDownloadSuc
    {
        get { return _m_bIsDownloadSuc; }
    }

    /// <summary>
    /// 下载成功回调
    /// </summary>
    public System.Action<bool> downloadCallBack
    {
        get { return _m_dDownloadCallBack; }
    }


    /// <summary>
    /// 当商标价格发生变化时事件
    /// </summary>
    public System.Action<long, string> onShowPriceChg
    {
        get { return _m_dOnShowPriceChg; }
        set { _m_dOnShowPriceChg = value; }
    } 

    #endregion

    /// <summary>
    /// Leaves the stored download callback and the onShowPriceChg subscribers untouched.
    /// </summary>
    public void clearAll()
    {
        if (null != _m_lGameGoodsInfoList)
        { _m_lGameGoodsInfoList.Clear(); }
        _m_bIsDownloadSuc = false;
        _m_iTryDownloadIndex = 0;
    }

    /// <summary>
    /// 请求游戏中使用的商品数据
    /// </summary>
    /// <param name="_onDownloadCallBack">解析数据完成回调</param>
    public void reqGameGoodsInfo(System.Action<bool> _onDownloadCallBack)
    {
        // Trace with every attempt failing: calls one to three raise the counter to 1, 2 and 3,
        // and each sends a request. The fourth call, coming from the retry after the third
        // failure, sees 3, resets it to 0 and reports false without sending anything.
        if (_m_iTryDownloadIndex >= TRYDOWNLOADCOUNT)
        {
            _m_iTryDownloadIndex = 0;
            if (null != _onDownloadCallBack)
            { _onDownloadCallBack(false);}
            return;
        }

        _m_iTryDownloadIndex += 1;
        _m_dDownloadCallBack = _onDownloadCallBack;
        // With no PHP login URL, or with the base config not downloaded, the goods step is
        // skipped. The counter resets and the callback gets true, so callers carry on without new
        // goods data.
        if (null == WCGSingleton<WCGPHPConfigMgr>.instance.getPHPURLForLogin())
        {
            Debug.Log("PHPURL没有配置,无法请求下载商品数据");
            _m_iTryDownloadIndex = 0;
            if (null != _m_dDownloadCallBack)
            {  _m_dDownloadCallBack(true); }
            return;
        }
        if (!WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
        {
            Debug.LogError("PHP配置没有下载成功,无法请求下载商品数据");
            _m_iTryDownloadIndex = 0;
            if (null != _m_dDownloadCallBack)
            { _m_dDownloadCallBack(true); }
            return;
        }

        // gameId is stored as a string in the login config and parsed here, so a non-numeric value
        // throws out of this method.
        int gameId = int.Parse(WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId);
        int platform = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId;
        string channel = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.channel;
        // Defaults to "android"; any OS value other than the three checked keeps that default.
        string systemType = "android";

        if(WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.Android)
        {systemType = "android";}
        else if(WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye == EWCGDeviceOSType.IOS)
        {systemType = "ios"; }
        else if (WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye ==  EWCGDeviceOSType.Standalone)
        {systemType = "standalone";}

        Debug.Log("请求PHP后台商品数据，参数： url=" + WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl
            + " gameid=" + gameId + " platform=" + platform + " channel=" + channel + " systemType=" + systemType);

        string requestUrl = string.Format("{0}{1}{2}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, "/Source/index/type/", REQPHPURLTYPE);
        // Nothing is returned here; the outcome is handled when onDownloadSucCallBack or
        // onDownloadFailCallBack is called.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(1, 12, new WCGSDK2GC_001_012_RetGameGoods(), WCGGC2SDK_001_012_ReqGameGoods.makeData(requestUrl, REQPHPURLTYPE, gameId, platform, channel, systemType));

    }

    /// <summary>
    /// 下载数据成功回调
    /// </summary>
    public void onDownloadSucCallBack(string _retString)
    {
        // Set before parsing, so isDownloadSuc stays true even when _analysis rejects the reply
        // and the callback gets false.
        _m_bIsDownloadSuc = true;
        if (_analysis(_retString))
        {
            _m_iTryDownloadIndex = 0;
            if (null != _m_dDownloadCallBack)
            { _m_dDownloadCallBack(true); }
        }
        else
        {
            _m_iTryDownloadIndex = 0;
            if (null != _m_dDownloadCallBack)
            { _m_dDownloadCallBack(false); }
        }
    }

    /// <summary>
    /// 下载配置失败回调
    /// </summary>
    public void onDownloadFailCallBack()
    {
        // Retries through the mono task manager with the same stored callback; the counter in
        // reqGameGoodsInfo decides when retrying stops.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
        {
            reqGameGoodsInfo(_m_dDownloadCallBack);
        }), 1);
    }
    

    /// <summary>
    /// 获取商品配置信息
    /// </summary>
    /// <param name="_sdkGoodsId"></param>
    /// <returns></returns>
    public WCGPHPGameGoodsInfoConfig getGoodsInfo(string _sdkGoodsId)
    {
        // Both lookups return the first match, or null when no entry has that id.
        return _m_lGameGoodsInfoList.Find(item => item.sdkGoodsId == _sdkGoodsId);
    }

    /// <summary>
    /// 根据服务器的商品id获取商品信息
    /// </summary>
    /// <param name="_goodsId"></param>
    /// <returns></returns>
    public WCGPHPGameGoodsInfoConfig getGoodsInfo(long _goodsId)
    {
        return _m_lGameGoodsInfoList.Find(item => item.game_goods_id == _goodsId);
    }


    /// <summary>
    /// 从SDK获取到产品显示的格式化价格
    /// </summary>
    /// <param name="_goodsId"></param>
    /// <param name="_sdkShowPrice"></param>
    public void setShowPriceBySDK(long _goodsId, string _sdkShowPrice)
    {
        // An empty price is ignored entirely: nothing is updated and no event is raised.
        if(string.IsNullOrEmpty(_sdkShowPrice))
        { return; }
        WCGPHPGameGoodsInfoConfig gameChargeGoodsInfo = getGoodsInfo(_goodsId);
        if(null != gameChargeGoodsInfo)
        { gameChargeGoodsInfo.ShowPriceBySDK = _sdkShowPrice; }

        // Fires even when no entry matched the id, so listeners also receive prices for goods that
        // are not in the table.
        if (null != _m_dOnShowPriceChg)
        { _m_dOnShowPriceChg(_goodsId, _sdkShowPrice); }
    }

    /// <summary>
    /// 解析下载的商品配置
    /// </summary>
    /// <param name="_retString"></param>
    /// <returns></returns>
    private bool _analysis(string _retString)
    {
        // Expects a JSON array of exactly two parts. Part [0] is a list of {AppGoodID, GameGoodID}
        // pairs, and part [1] is an object whose keys are GameGoodID strings, each holding that
        // item's details. For example, [[{"AppGoodID":"p1","GameGoodID":"7"}],{"7":{...}}]
        // produces one entry with sdkGoodsId "p1".
        if (string.IsNullOrEmpty(_retString))
        { return false; }
        JsonData jd_retData = JsonMapper.ToObject(_retString);

        if (null == jd_retData)
        { return false; }

        // Any other element count rejects the whole reply.
        if (jd_retData.Count != 2)
        {
            return false;
        }

        JsonData jd_sdkGoodsIDAndGoodsIDRelationList = jd_retData[0];
        JsonData jd_gameGoodsInfoList = jd_retData[1];

        WCGPHPGameGoodsInfoConfig gameGoodsInfoConfig = null;
        JsonData gameGoodsInfoJsonData = null;
        string sdkGoodsId = null;

        string gameGoodsIDString = null;

        if (null == _m_lGameGoodsInfoList)
        { _m_lGameGoodsInfoList = new List<WCGPHPGameGoodsInfoConfig>(); }

        // Cleared before the loop, so a failure partway through leaves only the entries parsed
        // before it.
        _m_lGameGoodsInfoList.Clear();

        //解析Sdk与GameGoodsId的映射关系
        for (int i = 0; i < jd_sdkGoodsIDAndGoodsIDRelationList.Count; i++)
        {
            gameGoodsInfoJsonData = jd_sdkGoodsIDAndGoodsIDRelationList[i];
            if (null == gameGoodsInfoJsonData)
            { continue; }

            // Every pair must have both ids and matching details; a single bad pair fails the
            // whole parse instead of being skipped.
            if (gameGoodsInfoJsonData.Keys.Contains("AppGoodID") && null != gameGoodsInfoJsonData["AppGoodID"] &&
                gameGoodsInfoJsonData.Keys.Contains("GameGoodID") && null != gameGoodsInfoJsonData["GameGoodID"])
            {
                sdkGoodsId = gameGoodsInfoJsonData["AppGoodID"].ToString();
                gameGoodsIDString = gameGoodsInfoJsonData["GameGoodID"].ToString();
                if (jd_gameGoodsInfoList.Keys.Contains(gameGoodsIDString) && null != jd_gameGoodsInfoList[gameGoodsIDString])
                {
                    // Entries are added in the order of the pair list in part [0], not the order
                    // of the keys in part [1].
                    gameGoodsInfoConfig = _analysisGameGoodsInfoJsonData(jd_gameGoodsInfoList[gameGoodsIDString], sdkGoodsId, long.Parse(gameGoodsIDString));
                    if (null != gameGoodsInfoConfig)
                    {
                        _m_lGameGoodsInfoList.Add(gameGoodsInfoConfig);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Debug.LogError("解析PHP后台配置的商品信息错误,没有找到 GameGoodID=" + gameGoodsIDString + " 的商品信息数据");
                    return false;
                }
            }
            else
            {
                Debug.LogError("解析PHP后台配置的商品信息错误,没有找到 AppGoodID 或 GameGoodID 字段,php返回的数据:" + _retString);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 解析php返回的游戏商品信息
    /// </summary>
    /// <param name="_gameGoodsInfoJsonData"></param>
    /// <param name="_sdkGoodsId"></param>
    /// <returns></returns>
    private WCGPHPGameGoodsInfoConfig _analysisGameGoodsInfoJsonData(JsonData _gameGoodsInfoJsonData, string _sdkGoodsId, long _gameGoodsId)
    {
        // Each field is optional: a missing one is logged and left at its default. Null is
        // returned only for missing input, or when a value fails to parse, such as a non-numeric
        // Sort, which the catch turns into null.
        if (null == _gameGoodsInfoJsonData || string.IsNullOrEmpty(_sdkGoodsId))
        {
            Debug.LogError("解析PHP后台配置的商品信息错误,null == _gameGoodsInfoJsonData || string.IsNullOrEmpty(_sdkGoodsId) ");
            return null;
        }
        try
        {
            WCGPHPGameGoodsInfoConfig gameChargeGoodsInfo = new WCGPHPGameGoodsInfoConfig();

            // sdkGoodsId comes from the pair list, while game_goods_id is read below from the
            // details' own GameGoodID field rather than from the lookup key.
            gameChargeGoodsInfo.sdkGoodsId = _sdkGoodsId;


            //获取Index 字段
            if (_gameGoodsInfoJsonData.Keys.Contains("Sort") && null != _gameGoodsInfoJsonData["Sort"])
            { gameChargeGoodsInfo.index = int.Parse(_gameGoodsInfoJsonData["Sort"].ToString()); }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 Sort"); }

            //获取GameChargeID 字段
            if (_gameGoodsInfoJsonData.Keys.Contains("GameGoodID") && null != _gameGoodsInfoJsonData["GameGoodID"])
            { gameChargeGoodsInfo.game_goods_id = long.Parse(_gameGoodsInfoJsonData["GameGoodID"].ToString()); }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 GameGoodID"); }

            //获取GamesName(商品名称)字段
            if (_gameGoodsInfoJsonData.Keys.Contains("GamesName") && null != _gameGoodsInfoJsonData["GamesName"])
            {
                Debug.Log("解析后台商品数据 GamesName字段");
                // Name and description store whatever the translation lookup returns for the
                // backend's value, not the raw value itself.
                gameChargeGoodsInfo.goods_name = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_gameGoodsInfoJsonData["GamesName"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 GamesName"); }

            //获取icon 字段
            if (_gameGoodsInfoJsonData.Keys.Contains("icon") && null != _gameGoodsInfoJsonData["icon"])
            {
                Debug.Log("解析后台商品数据 icon字段");
                gameChargeGoodsInfo.icon = new WCGGTextureIndex();
                // The icon text is read into a new texture index, with an empty string as the
                // second argument.
                gameChargeGoodsInfo.icon.readIndex(_gameGoodsInfoJsonData["icon"].ToString(), string.Empty);
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 icon"); }

            //获取GoodsDesc(商品描述)字段
            if (_gameGoodsInfoJsonData.Keys.Contains("des") && null != _gameGoodsInfoJsonData["des"])
            {
                Debug.Log("解析后台商品数据 des字段");
                gameChargeGoodsInfo.goods_desc = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_gameGoodsInfoJsonData["des"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 des"); }

            //获取goodsStyleId(商品显示类型)
            if (_gameGoodsInfoJsonData.Keys.Contains("goodsStyleId") && null != _gameGoodsInfoJsonData["goodsStyleId"])
            {
                Debug.Log("解析后台商品数据 goodsStyleId字段");
                gameChargeGoodsInfo.goods_style_id = int.Parse(_gameGoodsInfoJsonData["goodsStyleId"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 goodsStyleId"); }

            //获取shopTagStyleId(商品显示类型)
            if (_gameGoodsInfoJsonData.Keys.Contains("shopTagStyleId") && null != _gameGoodsInfoJsonData["shopTagStyleId"])
            {
                Debug.Log("解析后台商品数据 shopTagStyleId字段");
                gameChargeGoodsInfo.shop_tag_style_id = int.Parse(_gameGoodsInfoJsonData["shopTagStyleId"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 shopTagStyleId"); }

            //获取goodsStateType(商品状态类型)
            if (_gameGoodsInfoJsonData.Keys.Contains("goodsStateType") && null != _gameGoodsInfoJsonData["goodsStateType"])
            {
                Debug.Log("解析后台商品数据 goodsStateType字段");
                // The integer is cast straight to the enum, so a number with no named member is
                // kept as it is; the same applies to goodsChannel.
                gameChargeGoodsInfo.goods_state_type = (EWCGGoodsStateType)int.Parse(_gameGoodsInfoJsonData["goodsStateType"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 goodsStateType"); }

            //获取ShowPrice(商品显示价格)字段
            if (_gameGoodsInfoJsonData.Keys.Contains("showPrice") && null != _gameGoodsInfoJsonData["showPrice"])
            {
                Debug.Log("解析后台商品数据 showPrice字段");
                // Prices and the price percent are kept as the backend's text, without conversion.
                gameChargeGoodsInfo.show_price = (_gameGoodsInfoJsonData["showPrice"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 showPrice"); }

            //获取RechargePrice字段
            if (_gameGoodsInfoJsonData.Keys.Contains("RechargePrice") && null != _gameGoodsInfoJsonData["RechargePrice"])
            {
                Debug.Log("解析后台商品数据 RechargePrice字段");
                gameChargeGoodsInfo.recharge_price = (_gameGoodsInfoJsonData["RechargePrice"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 RechargePrice"); }


            //获取rechargePricePercent字段
            if (_gameGoodsInfoJsonData.Keys.Contains("rechargePricePercent") && null != _gameGoodsInfoJsonData["rechargePricePercent"])
            {
                Debug.Log("解析后台商品数据 rechargePricePercent字段");
                gameChargeGoodsInfo.recharge_price_percent = (_gameGoodsInfoJsonData["rechargePricePercent"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 rechargePricePercent"); }

            //获取GemCount(可兑换宝石数量)字段
            if (_gameGoodsInfoJsonData.Keys.Contains("gemCount") && null != _gameGoodsInfoJsonData["gemCount"])
            {
                Debug.Log("解析后台商品数据 gemCount字段");
                gameChargeGoodsInfo.gem_count = int.Parse(_gameGoodsInfoJsonData["gemCount"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 gemCount"); }

            //奖励物品
            //获取RewardList(可兑换道具信息)字段
            if (_gameGoodsInfoJsonData.Keys.Contains("rewardList") && null != _gameGoodsInfoJsonData["rewardList"])
            {
                Debug.Log("解析后台商品数据 rewardList字段");
                gameChargeGoodsInfo.reward_list = WCGCommonItemData.getItemDataList(_gameGoodsInfoJsonData["rewardList"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,没有找到该字段 rewardList"); }

            if (_gameGoodsInfoJsonData.Keys.Contains("activityId") && null != _gameGoodsInfoJsonData["activityId"])
            {
                Debug.Log("解析后台商品数据 activityId字段");
                gameChargeGoodsInfo.activityIdList = new List<string>();
                // For example, "12;15" gives ["12","15"], while an empty string gives an empty
                // list.
                string ActivityIDStr = _gameGoodsInfoJsonData["activityId"].ToString();
                if (!String.IsNullOrEmpty(ActivityIDStr))
                {
                    string[] ActivityIdArry = ActivityIDStr.Split(';');
                    gameChargeGoodsInfo.activityIdList.AddRange(ActivityIdArry);
                }
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,，没有找到该字段 activityId"); }

            if (_gameGoodsInfoJsonData.Keys.Contains("goodsChannel") && null != _gameGoodsInfoJsonData["goodsChannel"])
            {
                Debug.Log("解析后台商品数据 goodsChannel字段");
                gameChargeGoodsInfo.goodsChannel = (EWCGRechargeGoodsChannelType)int.Parse(_gameGoodsInfoJsonData["goodsChannel"].ToString());
            }
            else
            { Debug.LogError("解析PHP后台配置的游戏商品信息错误,没有找到该字段 goodsChannel"); }


            return gameChargeGoodsInfo;
        }
        catch (Exception e)
        {
            // Any parse exception discards the whole entry, and the null return then fails
            // _analysis.
            Debug.LogError("解析后台商品配置异常 ex：" + e.ToString());
            return null;
        }
    }
}
