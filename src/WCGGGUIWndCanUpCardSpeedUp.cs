/*
 * Popup that counts down a card's upgrade and offers to finish it early for a price. init stores
 * the card, fills the level labels and icon, and computes the cost. It then binds the speed-up
 * button, places the window at a screen point and shows it. _onShowWnd starts a per-frame
 * countdown toward the card's CountDownTime. Each frame, _update turns that deadline into
 * remaining whole seconds; when the value changes it redraws the timer and slider and recomputes
 * the cost, and at zero it unregisters itself and hides the window. _speedUp checks the cost
 * against the player's resources and either shows a tip or sends the reduce-time request.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 可升级卡片加速
/// </summary>
public class WCGGGUIWndCanUpCardSpeedUp : _ATALBasicUIWnd<WCGGGUIMonoCanUpCardSpeedUp>
{
    private static WCGGGUIWndCanUpCardSpeedUp _g_instance = new WCGGGUIWndCanUpCardSpeedUp();

    private WCGGGUIWndCardUpQueueGrid _m_wCardUpQueueGrid;

    private WCGGGUIWndCardPropertyGrid _m_wPropertyGrid;

    private WCGCardInfo _m_aCardInfo;
    private WCGGGUIWndCommonItem _m_wSpriteWnd;
    private WCGGuiWndSprite _m_wResIcon;
    /// <summary>
    /// The cost from the last _refreshResCost; _speedUp reads it, so a click uses the price last
    /// fetched rather than a fresh one.
    /// </summary>
    private priceInfo _m_aRrice;
    /// <summary>
    /// Label colour taken from the prefab, so an affordable price can return to it after being
    /// shown in red.
    /// </summary>
    private Color _m_cRefColor;

    public WCGGGUIWndCanUpCardSpeedUp()
        : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndCanUpCardSpeedUp instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCanUpCardSpeedUp();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCanUpCardSpeedUp.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCanUpCardSpeedUp.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wCardUpQueueGrid != null)
        {
            _m_wCardUpQueueGrid.discard();
        }

        _m_wCardUpQueueGrid = null;


        if (_m_wSpriteWnd != null)
        {
            _m_wSpriteWnd.discard();
        }
        _m_wSpriteWnd = null;
        if (_m_wResIcon != null)
        {
            _m_wResIcon.discardShowTexture();
        }
        _m_wResIcon = null;
        if (_m_wPropertyGrid != null)
        {
            _m_wPropertyGrid.discard();
        }
        _m_wPropertyGrid = null;
    }

    protected override void _onHideWnd()
    {
        // The countdown that _onShowWnd starts stops with the window.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onReset()
    {
        if (_m_wCardUpQueueGrid != null)
        {
            _m_wCardUpQueueGrid.resetWnd();
        }
        if (_m_wSpriteWnd != null)
        {
            _m_wSpriteWnd.resetWnd();
        }
        if (_m_wResIcon != null)
        {
            _m_wResIcon.discardShowTexture();
        }


        if (_m_wPropertyGrid != null)
        {
            _m_wPropertyGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_aCardInfo == null)
        {
            return;
        }

        // _update treats CountDownTime as a deadline on the realtimeSinceStartup clock, not as a
        // duration.
        _changeCountDownTime(_m_aCardInfo.CountDownTime);

        if (_m_wPropertyGrid != null)
        {
            _m_wPropertyGrid.setUpCardPropertyList(_m_aCardInfo);
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoItem != null)
        {
            _m_wSpriteWnd = new WCGGGUIWndCommonItem(wnd.monoItem);
        }
        if (wnd.resImage != null)
        {
            _m_wResIcon = new WCGGuiWndSprite(wnd.resImage);
        }
        ALUGUICommon.combineBtnClick(wnd.quitBtn, _onQuitBrnClick);
        if (wnd.monoPropertyGrid != null)
        {
            _m_wPropertyGrid = new WCGGGUIWndCardPropertyGrid(wnd.monoPropertyGrid);
        }

        if (wnd.priceText != null)
        {
            _m_cRefColor = wnd.priceText.color;
        }
    }

    private void _refreshResCost()
    {
        if (_m_aCardInfo == null)
        {
            return;
        }
        // While counting down, the cost is fetched again each time the shown second changes.
        _m_aRrice = WCGSingleton<WCGCardInfoMgr>.instance.getSpeedUpCost(_m_aCardInfo);
        if (_m_aRrice == null || _m_aRrice.priceInfoObj==null)
        {
            return;
        }

        if(_m_wResIcon!=null)
        {
            _m_wResIcon.setTexture(_m_aRrice.priceInfoObj.resIcon);
        }
        // The shown total is the unit amount times the count; for example, 5 per unit times 3
        // gives 15.
        ALUGUICommon.setLabelTxt(wnd.priceText, _m_aRrice.priceInfoObj.num * _m_aRrice.num);
        if (wnd.priceText != null)
        {
            // Red marks a price, the product shown on the label, that the player cannot afford.
            wnd.priceText.color = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_aRrice.priceInfoObj.subId, _m_aRrice.priceInfoObj.num * _m_aRrice.num) ? _m_cRefColor : Color.red;
        }
    }

    private void _changeCountDownTime(long _countDownTiem)
    {
        // Each call registers _update again; reaching zero in _update or hiding the window removes it.
        _m_lCountdownTime = _countDownTiem;
        isStopTime = false;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    /// <summary>
    /// Remaining seconds for this frame and the last value drawn; drawing happens only when they
    /// differ, so at most once per second.
    /// </summary>
    private long curTime = 0;
    private long lastTime = 0;
    /// <summary>
    /// Starts true, so _update does nothing until _changeCountDownTime clears it.
    /// </summary>
    private bool isStopTime = true;
    private long _m_lCountdownTime;

    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }
        // The cast drops the fraction of the clock; for example, a deadline of 5000 at 4000.6 s
        // leaves 1000.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (curTime <= 0)
        {
            isStopTime = true;
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
            // Reaching the deadline closes the popup.
            hideWnd();
            return;
        }

        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
            _refreshResCost();
        }
    }

    private void _setCountdownTimeView(long _time)
    {
        // Times of zero or below are never drawn; _update hides the window before they would be.
        if (null == wnd || _time <= 0)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.downTimeText, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
        // The slider shows the elapsed share of the full upgrade time; 1000 s left of 3600 gives
        // about 0.72.
        ALUGUICommon.setSliderScale(wnd.downTimeSlider, 1f - (float)_time / (float)_m_aCardInfo.cardUpRef.card_up_time);
    }

    private void _onClickSpeedUpBtn(GameObject _go)
    {
        _speedUp();

    }

    private void _speedUp()
    {
        if (_m_aCardInfo == null)
        {
            return;
        }

        // If the last refresh produced no price, a click only logs an error.
        if (_m_aRrice == null || _m_aRrice.priceInfoObj == null)
        {
            Debug.LogError("get speedUp price error!");
            return;
        }

        // Checked against the same total that the price label shows.
        if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_aRrice.priceInfoObj.subId, _m_aRrice.priceInfoObj.num * _m_aRrice.num))
        {
            // The currency name is looked up under the key #* followed by the enum member's name.
            WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*not_enough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGCurrency)_m_aRrice.priceInfoObj.subId)));
            return;
        }
        // Only the request, keyed by card id, is sent here.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_004_AtlasOp.make_008_ReqReduceCardUpNeedTime(_m_aCardInfo.cardId));
    }

    private void _goShopping(string _str)
    {
        // Asks the player to go to the shop. On confirm, it leaves the card-info scene and enters
        // the shop with a callback that re-enters the main scene and registers its default view.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*go_go_shop_buy"), _str), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), () =>
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.quitScene();
            _ATWCGBasicUIScene<WCGGUISceneShop>.instance.EnterScene(() => {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            
            
            });
        
        });
    }

    public void init(WCGCardInfo _cardInfo, Vector2 _vec)
    {
        if (_cardInfo==null)
        {
            return;
        }
        _m_aCardInfo = _cardInfo;
        ALUGUICommon.setLabelTxt(wnd.curLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_aCardInfo.cardLevel));
        ALUGUICommon.setLabelTxt(wnd.nextLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_aCardInfo.cardLevel + 1));
        if (_m_wSpriteWnd != null)
        {
            _m_wSpriteWnd.setItem(new ItemData(EWCGItemType.CARD, (int)_cardInfo.cardId, 1), false);
        }
        _refreshResCost();


        ALUGUICommon.combineBtnClick(wnd.speedUpBtn, _onClickSpeedUpBtn);
        // Placed before showWnd, so the window first appears at the new spot.
        setWndPos(_vec);

        showWnd();
    }

    public void setWndPos(Vector2 _screenPos)
    {
        if (wnd == null)
        {
            return;
        }
        Vector2 lt_vec;
        // Converts the screen point into the window's local space through the full-screen canvas
        // camera.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.gameObject.GetComponent<RectTransform>(), _screenPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out lt_vec);
        // Only x follows the point; y keeps the window's current anchored position.
        ALUGUICommon.setUIPos(wnd.wndRect, new Vector2(lt_vec.x, wnd.wndRect.anchoredPosition.y));
    }


    private void _onQuitBrnClick(GameObject _go)
    {
        hideWnd();
    }
}
