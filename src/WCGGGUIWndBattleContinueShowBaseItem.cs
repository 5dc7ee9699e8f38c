/*
 * Base for streak counter items. Subclasses build up `_m_lTotalNum` and display it through
 * `_showNum`, which plays an animation keyed by the value and sets the count label. `fadeOut`
 * plays the fade animation only if something was shown since the last fade. `resetNum` and window
 * init set the total back to zero.
 */
using UnityEngine;
using GarvaFen;

public abstract class WCGGGUIWndBattleContinueShowBaseItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleContinueShowBaseItem>
{
    protected int _m_lTotalNum = 0;    //玩家连杀总数
    /// <summary>
    /// True from a `_showNum` until the next `fadeOut`, so repeated fades play the animation once.
    /// </summary>
    private bool _m_bShow = false;

    public WCGGGUIWndBattleContinueShowBaseItem(WCGGGUIMonoBattleContinueShowBaseItem _wnd) : base(_wnd) { }

    public int TotalNum { get { return _m_lTotalNum; } }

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
        if (null == wnd)
        {
            return;
        }

        _m_lTotalNum = 0;
    }

    public void resetNum()
    {
        _m_lTotalNum = 0;
    }

    protected void _showNum(int _population)
    {
        if (wnd != null)
        {
            // The animation key comes from the value itself, so different totals can select
            // different animation steps.
            _showAnim(wnd.getStepKey(_population));
            _m_bShow = true;
            ALUGUICommon.setLabelTxt(wnd.actorKillNumText, _population);
        }
    }

    public void fadeOut()
    {
        if (_m_bShow)
        {
            // The flag is cleared even when nothing was playing, so the next fade needs a new show
            // first.
            _showAnim("fade_out");
        }
        
        _m_bShow = false;
    }

    private void _showAnim(string _key)
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        wnd.anim.Play(_key);
    }
}
