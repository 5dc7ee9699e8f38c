/*
 * Holds the active pay platform type and the two PHP addresses derived from it.
 * initPayPlatformInfo looks up the platform's row in the APP table and joins each address suffix
 * to the login config's recharge base URL. ReqGameOrderId reads the results through the getters.
 */
using System;

/// <summary>
/// 游戏当前支付平台的信息
/// </summary>
public class WCGSDKPayPlatformInfo :WCGSingleton<WCGSDKPayPlatformInfo>
{
    //====================================成员变量================================
    private EWCGAppPayPlatformType m_ePayType;
    private string m_sGameOrderIdUrl;
    private string m_sPayCallBackUrl;


    //====================================成员函数================================
    #region =============properties================
    public EWCGAppPayPlatformType payType
    {
        get
        {
            return this.m_ePayType;
        }
    }

    public string gameOrderIdUrl
    {
        get
        {
            return this.m_sGameOrderIdUrl;
        }
    }

    public string gamePayCallBackUrl
    {
        get
        {
            return this.m_sPayCallBackUrl;
        }
    }
    #endregion

    public bool initPayPlatformInfo(EWCGAppPayPlatformType _payType)
    {
        // The type is stored before the lookup, so a failed lookup still changes payType while
        // both URLs keep their previous values.
        this.m_ePayType = _payType;

        WCGAppPayPlatformRefObj appPayPlatformRefObj = WCGSingleton<WCGPRefCoreMgr>.instance.appPayPlatformMap.getRef((Int32)this.m_ePayType);
        if (null == appPayPlatformRefObj)
        {
            UnityEngine.Debug.LogError("获取支付平台信息失败，原因：在随包资源APP表里面找不到该" + this.m_ePayType + "平台数据");
            return false;
        }

        // Each URL is the base rechargeSignUrl followed directly by the row's suffix, with no
        // separator added. For example, base "B/" and suffix "order" give "B/order".
        this.m_sGameOrderIdUrl = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.rechargeSignUrl,
                                                            appPayPlatformRefObj.gameOrderId_address);
        this.m_sPayCallBackUrl = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.rechargeSignUrl,
                                                            appPayPlatformRefObj.pay_address);

        return true;
    }
}
