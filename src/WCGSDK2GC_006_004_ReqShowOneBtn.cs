/// <summary>
/// Shows a one-button dialog the SDK asks for. Content and button text go through getLanguage
/// first. Pressing the button sends btnEventId back through reqShowMsgCallBack. The title field is
/// parsed but not passed to the dialog.
/// </summary>
public class WCGSDKReturn_ShowOneBtn {
    /// <summary>
    /// 标题
    /// </summary>
    public string title {
        set;
        get;
    }

    /// <summary>
    /// 显示内容
    /// </summary>
    public string content {
        set;
        get;
    }

    /// <summary>
    /// 按钮文本
    /// </summary>
    public string btnText {
        set;
        get;
    }

    /// <summary>
    /// 按钮事件标识
    /// </summary>
    public int btnEventId {
        set;
        get;
    }
}

public class WCGSDK2GC_006_004_ReqShowOneBtn : _IWCGSDKToUnityCallbackDealer {
    public void sdkToUnity(string _jsonStr) {
        WCGSDKReturn_ShowOneBtn _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_ShowOneBtn>(_jsonStr);
        // A null parse shows no dialog and sends no event back.
        if (_obj != null)
        {
            //显示对话框，并回调
            WCGPMesMgr.instance.showOneBtnMes(
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage(_obj.content),
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage(_obj.btnText),
                    () => {
                        // The lambda captures _obj, so the id is read when the button is pressed.
                        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqShowMsgCallBack(_obj.btnEventId);
                    }
                );
        }
    }
}
