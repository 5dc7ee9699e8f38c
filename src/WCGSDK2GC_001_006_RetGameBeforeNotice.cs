/// <summary>
/// SDK返回更新游戏前公告
/// </summary>
public class WCGSDK2GC_001_006_RetGameBeforeNotice : _IWCGSDKCallbackDealer {

    /// <summary>
    /// Failure is ignored, so the notice manager keeps whatever message it already had.
    /// </summary>
    public void onFail(int _errCode, string _res) {
        
    }

    public void onSuc(string _res) {
        // Only the gameBeforeNotice string of the parsed reply is passed to
        // WCGGameBeforeNoticeMgr.
        WCGSDKReturn_GameBeforeNotice _ret = LitJson.JsonMapper.ToObject<WCGSDKReturn_GameBeforeNotice>(_res);
        WCGSingleton<WCGGameBeforeNoticeMgr>.instance.setGameBeforeNoticeMsg(_ret.gameBeforeNotice);
    }
}

public class WCGSDKReturn_GameBeforeNotice {

    public string gameBeforeNotice;
}
