/*
 * Runs the settings window, one shared instance on the ADDITION layer. When the mono finishes
 * init, every button is bound to a handler. The paired on/off and quality buttons only turn on the
 * matching toggle. The other buttons leave this window: close quits the settings add-scene, and
 * the language button enters the language-select scene. Guest binding goes through the SDK scene,
 * logout asks for confirmation first, and customer service opens a page through an SDK request.
 * Each show refreshes the current-language label.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSetOption : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoSetOption>
{
    private static WCGGGUIWndSetOption _g_instance = new WCGGGUIWndSetOption();

    public WCGGGUIWndSetOption()
        : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndSetOption instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndSetOption();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSetOption.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSetOption.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    #region 相应界面事件

    /// <summary>
    /// Runs on every show, so the label picks up a language chosen in the language-select scene
    /// after returning here.
    /// </summary>
    protected override void _onShowWnd()
    {
        _refreshWidnow();
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    /// <summary>
    /// Bindings are made once per init, after the mono is created, so a missing mono leaves every
    /// button unbound.
    /// </summary>
    protected override void _onWndInitDone()
    {
        //绑定Button点击事件
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.battleFogOnBtn, _onClickBattleFogOn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.battleFogOffBtn, _onClickBattleFogOff);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.objectShadowOnBtn, _onClickObjectShadowOn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.objectShadowOffBtn, _onClickObjectShadowOff);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.unitEffectsOnBtn, _onClickUnitEffectsOn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.unitEffectsOffBtn, _onClickUnitEffectsOff);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.qualityHightBtn, _onClickQualityHight);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.qualityLowBtn, _onClickQualityLow);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.qualityMidBtn, _onClickQualityMid);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseWnd);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnChgLangeage, _onClickChangedLanguageBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnBindGuest, _onClickBindGuest);
        // Visibility comes from isBindGuest at init time only; showing the window again does not
        // re-check it.
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnBindGuest,
            WCGSingleton<WCGSDKBindMgr>.instance.isBindGuest());
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLogout, _onClickLogoutBtn);
        
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnNotice, _onClickNoticeBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCustomerService, _onClickCustomerServiceBtn);
    }
    #endregion
    private void _refreshWidnow()
    {
        _setLanguage();
    }

    /// <summary>
    /// Builds a translation key from the current language and shows its translated text.
    /// </summary>
    private void _setLanguage()
    {
        // If getCurrentLanguage().ToString() gives "English", the key is
        // "#*language_name_English".
        string _langeageKey = string.Format("#*language_name_{0}",
            WCGGameSetting.instance.getCurrentLanguage().ToString());
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLanguage, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_langeageKey));
    }
    /// <summary>
    /// Each of these handlers only sets one toggle's isOn to true and stores no setting itself; a
    /// missing mono or toggle makes the click do nothing.
    /// </summary>
    private void _onClickBattleFogOn(GameObject _go)
    {
        if (null != wnd && null != wnd.battleFogOn)
        {
            wnd.battleFogOn.isOn = true;
        }
    }

    private void _onClickBattleFogOff(GameObject _go)
    {
        if (null != wnd && null != wnd.battleFogOff)
        {
            wnd.battleFogOff.isOn = true;
        }
    }

    private void _onClickObjectShadowOn(GameObject _go)
    {
        if (null != wnd && null != wnd.objectShadowOn)
        {
            wnd.objectShadowOn.isOn = true;
        }
    }

    private void _onClickObjectShadowOff(GameObject _go)
    {
        if (null != wnd && null != wnd.objectShadowOff)
        {
            wnd.objectShadowOff.isOn = true;
        }
    }

    private void _onClickUnitEffectsOn(GameObject _go)
    {
        if (null != wnd && null != wnd.unitEffectsOn)
        {
            wnd.unitEffectsOn.isOn = true;
        }
    }

    private void _onClickUnitEffectsOff(GameObject _go)
    {
        if (null != wnd && null != wnd.unitEffectsOff)
        {
            wnd.unitEffectsOff.isOn = true;
        }
    }

    private void _onClickQualityHight(GameObject _go)
    {
        if (null != wnd && null != wnd.qualityHight)
        {
            wnd.qualityHight.isOn = true;
        }
    }

    private void _onClickQualityLow(GameObject _go)
    {
        if (null != wnd && null != wnd.qualityLow)
        {
            wnd.qualityLow.isOn = true;
        }
    }

    private void _onClickQualityMid(GameObject _go)
    {
        if (null != wnd && null != wnd.qualityMid)
        {
            wnd.qualityMid.isOn = true;
        }
    }

    private void _onClickCloseWnd(GameObject _go)
    {
        WCGGGUIAddSceneSetOption.instance.quitScene();
    }

    private void _onClickChangedLanguageBtn(GameObject _go)
    {
        WCGGGUIAddSceneLanguageSelect.instance.enterScene();
    }

    private void _onClickBindGuest(GameObject _go)
    {
        WCGGGUIAddSceneSDK.instance.EnterSceneForSDKBind();
    }

    /// <summary>
    /// Logout is not called here; it runs only inside the lambda passed last, and the cancel side
    /// gets a null callback.
    /// </summary>
    private void _onClickLogoutBtn(GameObject _go)
    {
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*logouttip"),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancellogout"),
            null,
           WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*oklogout"),
            () =>
       {
           WCGSingleton<WCGSDKDataMgr>.instance.logout();
       });
    }

    private void _onClickNoticeBtn(GameObject _go)
    {
    }

    /// <summary>
    /// Picks the link, then asks the SDK to open it.
    /// </summary>
    private void _onClickCustomerServiceBtn(GameObject _go)
    {
        string url = "http://www.support-site.example";
        // The configured value replaces the default only when it is non-null and longer than five
        // characters; a five-character string keeps the default.
        if (WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL != null
            && WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL.Length > 5)
        {
            url = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL;
        }

        // The request data is built from the chosen link and paired with a fresh response object.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(
            5,
            1,
            new WCGSDK2GC_005_01_RetOpenUrl(),
            WCGGGC2SDK_005_001_ReqOpenUrl.makeData(url));
    }
}
