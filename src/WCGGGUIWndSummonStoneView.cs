/*
 * Runs the summon stone window, a singleton built when the class is first used. When its view is
 * ready, it wraps the stone grid and a detail panel, and hides the detail panel at first. Each
 * showing refreshes the grid's content and then the summon score slider. ShowStoneDetail and
 * HideStoneDetail let other code open the detail panel for one stone's state or close it. Reset
 * and discard pass down to both child wrappers, and discard also clears them.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndSummonStoneView : _ATALBasicUIWnd<WCGGGUIMonoSummonStoneView>
{
    /// <summary>
    /// The static initializer creates this instance, so the null test in instance only matters if
    /// the field is later set to null.
    /// </summary>
    private static WCGGGUIWndSummonStoneView _g_instance = new WCGGGUIWndSummonStoneView();

    public static WCGGGUIWndSummonStoneView instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndSummonStoneView();
            }
            return _g_instance;
        }
    }

    private WCGGGUIWndSummonStoneGrid _m_wItemGrid;
    private WCGGGUIWndSummonStoneDetail _m_wStoneDetail;

    public WCGGGUIWndSummonStoneView() : base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSummonStoneView.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSummonStoneView.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Both texture hooks return null, so this window gives the base no replacement texture and no
    /// texture cache.
    /// </summary>
    protected override Texture _defaultReplaceTexture
    {
        get { return null; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return null; }
    }

    protected override void _onDiscard()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.discard();
        }
        _m_wItemGrid = null;
        if (_m_wStoneDetail != null)
        {
            _m_wStoneDetail.discard();
        }
        _m_wStoneDetail = null;
    }

    protected override void _onReset()
    {
        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.resetWnd();
        }
        if (_m_wStoneDetail != null)
        {
            _m_wStoneDetail.resetWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onShowWnd()
    {
        // Without a grid the slider is not refreshed either, because both sit behind this early
        // return.
        if (_m_wItemGrid == null)
        {
            return;
        }
        _m_wItemGrid.RefreshContent();
        _refreshSlider();
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        if (wnd.summonStoneGrid != null)
        {
            _m_wItemGrid = new WCGGGUIWndSummonStoneGrid(wnd.summonStoneGrid);
        }
        if (wnd.summonStoneDetail != null)
        {
            _m_wStoneDetail = new WCGGGUIWndSummonStoneDetail(wnd.summonStoneDetail);
            // The detail starts hidden, and ShowStoneDetail reveals it.
            _m_wStoneDetail.hideWnd();
        }
    }

    public void ShowStoneDetail(SummonStoneStateInfo _info)
    {
        if (_m_wStoneDetail == null || _info == null)
        {
            return;
        }
        // The panel is shown before its data is set; a null info or a missing panel leaves it as
        // it was.
        _m_wStoneDetail.showWnd();
        _m_wStoneDetail.SetData(_info);
    }

    public void HideStoneDetail()
    {
        if (_m_wStoneDetail == null)
        {
            return;
        }
        _m_wStoneDetail.hideWnd();
    }

    private void _refreshSlider()
    {
        // Reads the required score from one fixed general config record; if that record is
        // missing, the slider and the full tip keep their previous state.
        WCGGeneralRefObj mRef = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000L);
        if(mRef == null)
        {
            return;
        }
        long needScore = mRef.summon_need_scorenum;
        long nowScore = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.SUMMON_SCORE);
        // Fill is the current score over the required score, with both cast to float so the ratio
        // is not cut to 0 by integer division; for example, 300 of 1000 gives 0.3.
        ALUGUICommon.setSliderScale(wnd.sldSummonScore, (float)nowScore / (float)needScore);
        // The full tip follows the summon stone manager's full check, separately from the slider
        // ratio.
        ALUGUICommon.setGameObjEnable(wnd.goFullTip, WCGSingleton<SummonStoneMgr>.instance.HasFull());
    }
}
