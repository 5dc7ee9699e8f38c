using UnityEngine;

using ALBasicProtocolPack;

using OBLANOR.p001_BasicOp;

public static class WCGGSWriter_001_BasicOp
{
    /// <summary>
    /// 生成请求协议
    /// </summary>
    /// <returns></returns>
    public static OBLANOR_001_001_ReqBasicInfo make_001_ReqBasicInfo()
    {
        OBLANOR_001_001_ReqBasicInfo _res = new OBLANOR_001_001_ReqBasicInfo();
        return _res;
    }

    /// <summary>
    /// 生成心跳协议
    /// </summary>
    /// <param name="_clientTimeTag"></param>
    /// <param name="_calServerTimeTag"></param>
    /// <returns></returns>
    public static OBLANOR_001_002_HeartPack make_002_HeartPack(long _clientTimeTag,long _calServerTimeTag)
    {
        // Carries the client's time tag and the estimated server time tag back so the server can
        // work out timing.
        OBLANOR_001_002_HeartPack _res = new OBLANOR_001_002_HeartPack();

        _res.setCalServerTimeTag(_calServerTimeTag);
        _res.setClientTimeTag(_clientTimeTag);

        return _res;
    }

    public static OBLANOR_001_004_ReqTutorialDataBuriedPoint make_004_ReqTutorialDataBuriedPoint(long _version, int _buriedPointID)
    {
        OBLANOR_001_004_ReqTutorialDataBuriedPoint _res = new OBLANOR_001_004_ReqTutorialDataBuriedPoint();
        _res.setRemoteVersionNum(_version);
        _res.setBuriedPointID(_buriedPointID);
        return _res;
    }

    /// <summary>
    /// 生成查询2v2开启状态协议
    /// </summary>
    public static OBLANOR_001_011_Req2v2OpenState macke_011_Req2v2OpenState()
    {
        OBLANOR_001_011_Req2v2OpenState _res = new OBLANOR_001_011_Req2v2OpenState();
        return _res;
    }
}
