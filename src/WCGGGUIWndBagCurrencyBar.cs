/*
 * Displays the player's currency amounts. At init it creates one resource item per mono in
 * monoResList and fills each from WCGPlayerResourceMgr by its resType. While shown, it listens for
 * the manager's count-change event and updates the matching item. Hiding stops listening, so
 * changes made while hidden are picked up by _refreshRes on the next show. Showing also moves the
 * bar to the last sibling.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBagCurrencyBar : _AWCGGGUIBasicWnd<WCGGGUIMonoBagCurrencyBar>
{
    private List<WCGGGUIWndCommonPlayerResItem> _m_wPlayerResList = null;
    private static WCGGGUIWndBagCurrencyBar _m_gInstance;

    public WCGGGUIWndBagCurrencyBar() : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndBagCurrencyBar instance
    {
        get
        {
            if (_m_gInstance == null)
            {
                _m_gInstance = new WCGGGUIWndBagCurrencyBar();
            }
            return _m_gInstance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBagCurrencyBar.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBagCurrencyBar.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wPlayerResList != null)
        {
            for (int i = 0, imax = _m_wPlayerResList.Count; i < imax; i++)
            {
                _m_wPlayerResList[i].discard();
            }
            _m_wPlayerResList.Clear();
            _m_wPlayerResList = null;
        }
    }

    protected override void _onHideWnd()
    {
        if (_m_wPlayerResList != null)
        {
            for (int i = 0, imax = _m_wPlayerResList.Count; i < imax; i++)
            {
                _m_wPlayerResList[i].hideWnd();
            }
        }
        // This removal pairs with the subscription in _onShowWnd, so the bar only listens while
        // visible.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResChged;
    }

    protected override void _onReset()
    {
        if (_m_wPlayerResList != null)
        {
            for (int i = 0, imax = _m_wPlayerResList.Count; i < imax; i++)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wPlayerResList != null)
        {
            for (int i = 0, imax = _m_wPlayerResList.Count; i < imax; i++)
            {
                _m_wPlayerResList[i].showWnd();
            }
            // All values are re-read here because changes made while hidden were not observed.
            _refreshRes();
        }
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResChged;

        if (wnd != null)
        {
            // In Unity UI, the last sibling draws on top of its siblings, so the bar stays above
            // the other windows under the same parent.
            wnd.transform.SetAsLastSibling();
        }
    }

    protected override void _onWndInitDone()
    {
        if (wnd.monoResList != null)
        {
            _m_wPlayerResList = new List<WCGGGUIWndCommonPlayerResItem>();

            if (wnd.monoResList != null)
            {
                for (int i = 0; i < wnd.monoResList.Count; i++)
                {
                    _m_wPlayerResList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.monoResList[i]));
                }
            }
            _refreshRes();
        }
    }

    /// <summary>
    /// This uses the list without a null check; both callers check it first. Each item gets the
    /// manager's current value for its resType.
    /// </summary>
    private void _refreshRes()
    {
        WCGGGUIWndCommonPlayerResItem _playerRes = null;
        for (int i = 0; i < _m_wPlayerResList.Count; i++)
        {
            _playerRes = _m_wPlayerResList[i];
            _playerRes.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(_playerRes.resType), null);
        }
    }

    /// <summary>
    /// Only the first item whose resType matches gets the new count. A currency with no item in the
    /// bar is ignored.
    /// </summary>
    private void _onPlayerResChged(EWCGCurrency _currencyType, long _oldCount, long _newCount)
    {
        if (_m_wPlayerResList != null)
        {
            WCGGGUIWndCommonPlayerResItem _playerRes = _m_wPlayerResList.Find(x => { return x.resType == _currencyType; });
            if (_playerRes != null)
            {
                _playerRes.setItem(_newCount, null);
            }
        }
    }
}
