/// <summary>
/// Shows a two-button dialog the SDK asks for. Content and both labels are translated with
/// getLanguage. Each button's lambda sends its own event id back through reqShowMsgCallBack, so the
/// SDK learns which one was pressed.
/// </summary>
public class WCGSDKReturn_ShowTwoBtn {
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
    /// 左按钮文本
    /// </summary>
    public string btnOneText {
        set;
        get;
    }

    /// <summary>
    /// 左按钮事件标识
    /// </summary>
    public int btnOneEventId {
        set;
        get;
    }

    /// <summary>
    /// 右按钮文本
    /// </summary>
    public string btnTwoText {
        set;
        get;
    }

    /// <summary>
    /// 右按钮事件标识
    /// </summary>
    public int btnTwoEventId {
        set;
        get;
    }
}

/// <summary>
/// Left and right buttons map to btnOne and btnTwo. If btnOneEventId and btnTwoEventId are equal,
/// the SDK cannot tell them apart.
/// </summary>
public class WCGSDK2GC_006_005_ReqShowTwoBtn : _IWCGSDKToUnityCallbackDealer {
    public void sdkToUnity(string _jsonStr) {
        WCGSDKReturn_ShowTwoBtn _obj = LitJson.JsonMapper.ToObject<WCGSDKReturn_ShowTwoBtn>(_jsonStr);
        // A null parse shows nothing, and neither event id is sent.
        if (_obj != null)
        {
            //显示对话框，并回调
            WCGPMesMgr.instance.showTwoBtnMes(
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage(_obj.content),
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage(_obj.btnOneText),
                    () => {
                        // Pressing the left button sends btnOneEventId, e.g. 10 if the JSON had
                        // btnOneEventId 10.
                        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqShowMsgCallBack(_obj.btnOneEventId);
                    },
                    WCGSingleton<WCGTextTranslate>.instance.getLanguage(_obj.btnTwoText),
                    () => {
                        // The right button sends btnTwoEventId the same way. The lambdas capture
                        // _obj, so the ids are read at press time.
                        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqShowMsgCallBack(_obj.btnTwoEventId);
                    }
                );
        }
    }
}
