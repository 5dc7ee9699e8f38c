/*
 * Controls the shop screen: a main shop window, a currency bar and four shop views (daily, gem,
 * summon, recharge). Entering loads the shop window and the currency bar, and marks the scene
 * inited after a step counter sees both loads finish. Quitting discards through the shop window
 * manager and drops the counter. A show serial rises on every show and hide and is exposed through
 * showSerializedId. A deferred show compares it with its captured value, and a view switch
 * compares it with the serial the shop window was shown with, so neither acts after a later show
 * or hide.
 */
using System;
using UnityEngine;
using GarvaFen;
using ZALSALIO;

public class WCGGGUIAddSceneShop : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneShop>
{
    private ALStepCounter _m_scStep;
    private long _m_lShowSerializeId;

    /// <summary>
    /// Read-only view of the serial, for code outside this class to compare against.
    /// </summary>
    public long showSerializedId
    {
        get { return _m_lShowSerializeId; }
    }

	public WCGGGUIAddSceneShop()
        : base()
    { }

	protected override void _onEnterScene()
	{
        _m_scStep = new ALStepCounter();
        // One step for the shop window and one for the currency bar.
        _m_scStep.chgTotalStepCount(2);
        _m_scStep.regAllDoneDelegate(setSceneInited);

        WCGGGUIWndShop.instance.load(_m_scStep.addDoneStepCount);
        WCGGGUIWndBagCurrencyBar.instance.load(_m_scStep.addDoneStepCount);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIShopWndMgr.instance.discardAllObj();

        if (null != _m_scStep)
        {
            _m_scStep.resetAll();
        }
        _m_scStep = null;
    }
    
    protected override void _onSceneInited()
    { }

    public void hideScene(System.Action _delegate)
    {
        // Bumped before anything else, so callbacks queued by earlier shows return early even when
        // the scene was never entered.
        _m_lShowSerializeId++;

        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
        }
        else
        {
            WCGGGUIWndShop.instance.hideWnd();
            WCGGGUIWndBagCurrencyBar.instance.hideWnd();
            WCGGGUIWndDailyShopBar.instance.hideWnd();
            WCGGGUIWndGemShopBar.instance.hideWnd();
            WCGGGUIWndSummonShopBar.instance.hideWnd();
            WCGGGUIWndRechargeShopBar.instance.hideWnd();

            if (null != _delegate)
            {
                _delegate();
            }
        }
    }

    private void _hideAllView(System.Action _delegate)
    {
        WCGGGUIWndDailyShopBar.instance.hideWnd();
        WCGGGUIWndGemShopBar.instance.hideWnd();
        WCGGGUIWndSummonShopBar.instance.hideWnd();
        WCGGGUIWndRechargeShopBar.instance.hideWnd();

        if (null != _delegate)
        {
            _delegate();
        }
    }

    public void showScene(EWCGShopType _shopType)
    {
        _m_lShowSerializeId++;
        // Checks isInited rather than isEntered, so a show waits for both loads even if entering
        // has already begun.
        if (!isInited)
        {
            enterScene();
            // A hide or show before the scene is inited changes the id, and this show is skipped.
            long showId = _m_lShowSerializeId;
            regInitDelegate(() =>
                {
                    if (showId != _m_lShowSerializeId)
                    {
                        return;
                    }
                    _showShop(_shopType);
                });
        }
        else
        {
            _showShop(_shopType);
        }
    }

    protected void _showShop(EWCGShopType _shopType)
    {
        // The currency bar is shown before the shop window, and the shop window receives the
        // current serial, which switchShopView checks later.
        WCGGGUIWndBagCurrencyBar.instance.showWnd();
        WCGGGUIWndShop.instance.showWnd(_shopType, _m_lShowSerializeId);
    }

    public void switchShopView(EWCGShopType _shop)
    {
        _hideAllView(() =>
            {
                // Example: shown with serial 5, then hidden so the field becomes 6; a switch
                // arriving now sees 6 against the window's 5 and returns.
                if (_m_lShowSerializeId != WCGGGUIWndShop.instance.showSerializeId)
                {
                    return;
                }
                // Shop types other than these four leave every view hidden.
                if (_shop == EWCGShopType.DAILY)
                {
                    this.showDailyShop();
                }
                else if (_shop == EWCGShopType.GEM)
                {
                    this.showGemShop();
                }
                else if (_shop == EWCGShopType.SUMMON)
                {
                    this.showSummonShop();
                }
                else if (_shop == EWCGShopType.RECHARGE)
                {
                    this.showRechargeShop();
                }
            });
    }

    /// <summary>
    /// Each view helper shows at once when its window is loaded, and otherwise loads the window and
    /// shows it from the load callback.
    /// </summary>
    public void showDailyShop()
    {
        if (WCGGGUIWndDailyShopBar.instance.isLoaded)
        {
            WCGGGUIWndDailyShopBar.instance.showWnd();
        }
        else
        {
            WCGGGUIWndDailyShopBar.instance.load(WCGGGUIWndDailyShopBar.instance.showWnd);
        }
    }
    public void showGemShop()
    {
        if (WCGGGUIWndGemShopBar.instance.isLoaded)
        {
            WCGGGUIWndGemShopBar.instance.showWnd();
        }
        else
        {
            WCGGGUIWndGemShopBar.instance.load(WCGGGUIWndGemShopBar.instance.showWnd);
        }
    }
    public void showSummonShop()
    {
        if (WCGGGUIWndSummonShopBar.instance.isLoaded)
        {
            WCGGGUIWndSummonShopBar.instance.showWnd();
        }
        else
        {
            WCGGGUIWndSummonShopBar.instance.load(WCGGGUIWndSummonShopBar.instance.showWnd);
        }
    }
    public void showRechargeShop()
    {
        if (WCGGGUIWndRechargeShopBar.instance.isLoaded)
        {
            WCGGGUIWndRechargeShopBar.instance.showWnd();
        }
        else
        {
            // The first show: the recharge goods are listed from the downloaded goods configs
            WCGSingleton<WCGRechargeShopMgr>.instance.init();
            WCGGGUIWndRechargeShopBar.instance.load(WCGGGUIWndRechargeShopBar.instance.showWnd);
        }
    }
}
