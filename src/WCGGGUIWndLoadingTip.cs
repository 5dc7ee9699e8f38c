/*
 * Each time this sub-window is shown, it asks the tip manager for a random loading tip and writes
 * the translated content, formatted with the tip's description arguments, into the tip label.
 */
using GarvaFen;

public class WCGGGUIWndLoadingTip : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoLoadingTip>
{
    public WCGGGUIWndLoadingTip(WCGGGUIMonoLoadingTip _wnd) : base(_wnd)
    {
    }

    //virtual method

    protected override void _onShowWnd()
    {
        WCGLoadingTipRefObj randomLoadingTip = WCGSingleton<WCGLoadingTipMgr>.instance.getRandomLoadingTip();

        // With no tip, the label keeps whatever text it showed before.
        if (randomLoadingTip == null)
            return;

        ALUGUICommon.setLabelTxt(wnd.txtTip, WCGSingleton<WCGTextTranslate>.instance.getLanguage(
            randomLoadingTip.content, randomLoadingTip.desc_args.ToArray()));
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
        if (null == wnd) return;
    }
}
