/*
 * Builds outgoing basic-operation requests. Each factory creates a new OBLANOR message, fills its
 * fields from the parameters and returns it unsent, so the caller passes it to a send method such
 * as WCGGSClientListener.sendMsgByLog.
 */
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
        // The basic info request carries no fields.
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
        OBLANOR_001_002_HeartPack _res = new OBLANOR_001_002_HeartPack();

        // The heart pack carries both the client's time tag and the server time tag the client has
        // calculated.
        _res.setCalServerTimeTag(_calServerTimeTag);
        _res.setClientTimeTag(_clientTimeTag);

        return _res;
    }

    public static OBLANOR_001_004_ReqTutorialDataBuriedPoint make_004_ReqTutorialDataBuriedPoint(long _version, int _buriedPointID)
    {
        // Carries the remote version number and the buried point id for the tutorial data.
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
        // The 2v2 open state query carries no fields.
        OBLANOR_001_011_Req2v2OpenState _res = new OBLANOR_001_011_Req2v2OpenState();
        return _res;
    }

    /// <summary>
    /// 生成查询各类比赛开启状态协议
    /// </summary>
    public static OBLANOR_001_011_ReqQualifyingOpenState macke_011_ReqMatchOpenState()
    {
        // Despite the method name, this builds the qualifying open state request, again with no
        // fields.
        OBLANOR_001_011_ReqQualifyingOpenState _res = new OBLANOR_001_011_ReqQualifyingOpenState();
        return _res;
    }
    public static OBLANOR_001_006_ReqLookUpOtherPlayerInfo make_006_ReqLookUpOtherPlayerInfo(long _uid)
    {
        OBLANOR_001_006_ReqLookUpOtherPlayerInfo _res = new OBLANOR_001_006_ReqLookUpOtherPlayerInfo();
        // The uid of the other player to look up goes into the TUid field.
        _res.setTUid(_uid);
        return _res;
    }
    public static OBLANOR_001_007_ReqDealRemoteEffect make_007_ReqDealRemoteEffecto(long _clientSerialize, long _effectId)
    {
        OBLANOR_001_007_ReqDealRemoteEffect _res = new OBLANOR_001_007_ReqDealRemoteEffect();
        // Carries the client serialize and the effect id of the remote effect to deal with.
        _res.setClientSerialize(_clientSerialize);
        _res.setEffectId(_effectId);
        return _res;
    }
}
