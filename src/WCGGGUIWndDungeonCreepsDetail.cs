/*
 * Sub-window showing one dungeon creeps point: its name, icon, refresh time, refresh interval and
 * beat reward. _onWndInitDone wraps the icon and hooks the close button, setDetail fills the
 * labels, and the close button only hides the window.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndDungeonCreepsDetail : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoDungeonCreepsDetail>
{
    private WCGGuiWndSprite _m_wtIconWnd;
    
    public WCGGGUIWndDungeonCreepsDetail(WCGGGUIMonoDungeonCreepsDetail _wnd)
        : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        // Reset drops only the loaded texture and keeps the sprite wrapper for reuse; _onDiscard
        // destroys the wrapper.
        if(_m_wtIconWnd != null)
        {
            _m_wtIconWnd.discardTexture();
        }
        
    }

    protected override void _onDiscard()
    {
        if (_m_wtIconWnd != null)
        {
            _m_wtIconWnd.discard();
        }
        _m_wtIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        if(null != wnd.icon)
        {
            _m_wtIconWnd = new WCGGuiWndSprite(wnd.icon);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseButton);
    }

    public void setDetail(WCGDungeonCreeps _detail)
    {
        // A null detail leaves the previous content on screen. Labels are written through wnd, so
        // init must have completed.
        if(_detail == null)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtName, WCGTextTranslate.instance.getLanguage(_detail.name));
        if(_m_wtIconWnd != null)
        {
            _m_wtIconWnd.setTexture(_detail.icon);
        }
        // refresh_time_sec and refresh_interval_sec are passed as format arguments to their
        // localized texts.
        ALUGUICommon.setLabelTxt(wnd.txtRefreshTime, WCGTextTranslate.instance.getLanguage("#*dungeon_creeps_point_refresh_time", _detail.refresh_time_sec));
        ALUGUICommon.setLabelTxt(wnd.txtRefreshInterval, WCGTextTranslate.instance.getLanguage("#*dungeon_creeps_point_refresh_interval", _detail.refresh_interval_sec));

        ALUGUICommon.setLabelTxt(wnd.txtBeatReward, WCGTextTranslate.instance.getLanguage(_detail.beat_reward));
    }

    private void _onClickCloseButton(GameObject _go)
    {
        this.hideWnd();
    }

}
