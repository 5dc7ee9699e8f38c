/*
 * Lock overlay for a function that is not yet available. Once the window is initialised, clicking
 * its select button shows a centred tip whose text is the translated selectTip key.
 */
using UnityEngine;

public class WCGGGUIWndCommonFunctionLock : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonFunctionLock>
{
    public WCGGGUIWndCommonFunctionLock(WCGGGUIMonoCommonFunctionLock _wnd) : base(_wnd)
    { }
   
    #region Overrides
    protected override void _onShowWnd()
    {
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

    protected override void _onWndInitDone()
    {
        // Without a mono window no button is bound, so clicks do nothing.
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    #endregion

    private void _refreshWindow()
    {
        WCGFunctionUnlockRefObj _FuncUnlockInfo = WCGSingleton<WCGRefCoreMgr>.instance.unlockMap.getRef((int)wnd.type);
        if (null != _FuncUnlockInfo)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtUnlockTip,WCGSingleton<WCGTextTranslate>.instance.getLanguage(_FuncUnlockInfo.unlock_tip));
        }
    }

    private void _onClickSelectButton(GameObject _go)
    {
        // The tip text is looked up at click time rather than cached at init.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(wnd.selectTip));
    }
    
    
    
}
