/*
 * Sub-window for the rank result. It triggers the settlement animator on show, sets the rank-level
 * sprite, and exposes triggers for level up or down and for point add or reduce on two animators,
 * plus the continue mark. Reset frees only the sprite texture; discard frees the sprite window.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIWndRankSettlement : _ATALBasicUISubWnd<WCGGGUIMonoRankSettlement>
{
    public WCGGGUIWndRankSettlement(WCGGGUIMonoRankSettlement _wnd):base(_wnd)
    {
    }

    private WCGGuiWndSprite _m_wRankLevelSpriteWnd;

    protected override void _onShowWnd() {
        wnd.rankSettlementAnim.SetTrigger("settlement");
    }
    protected override void _onHideWnd() { }
    protected override void _onReset() {
        if (_m_wRankLevelSpriteWnd != null)
        {
            _m_wRankLevelSpriteWnd.discardTexture();
        }
     }

    protected override void _onDiscard() {

        if (_m_wRankLevelSpriteWnd != null)
        {
            _m_wRankLevelSpriteWnd.discard();
        }
        _m_wRankLevelSpriteWnd = null;
    }

    protected override void _onWndInitDone() {

        // Built only once and kept across repeated init callbacks.
        if (_m_wRankLevelSpriteWnd == null)
        {
            _m_wRankLevelSpriteWnd = new WCGGuiWndSprite(wnd.rankLevelSprite);
        }

    }
 
    /// <summary>
    /// Needs _onWndInitDone to have run, since that is where the sprite window is created.
    /// </summary>
    public void rankLevelSpriteInit(WCGGSpriteIndex _rankLevelSprite)
    {
        _m_wRankLevelSpriteWnd.setTexture(_rankLevelSprite);
    }

    public void rankLevelUp()
    {
        wnd.rankLevelChgAnim.SetTrigger("levelUp");
    }
    public void rankLevelDown()
    {
        wnd.rankLevelChgAnim.SetTrigger("levelDown");
    }

    public void rankPointAdd()
    {
        wnd.rankPointChgAnim.SetTrigger("pointAdd");
    }
    public void rankPointReduce()
    {
        wnd.rankPointChgAnim.SetTrigger("pointReduce");
    }

    public void setContinue(bool _isContinue)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.winContinue, _isContinue);
    }

}
