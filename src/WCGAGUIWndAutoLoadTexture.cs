/*
 * Wraps a texture-image sub-window. Once the window finishes initialising, it builds a
 * WCGGuiWndTexture over the mono's texture image and loads the texture picked by mainId and subId;
 * discard releases that helper again. Show, hide and reset do nothing, and no default replacement
 * texture or cache manager is supplied.
 */
using UnityEngine;
using GarvaFen;
public class WCGAGUIWndAutoLoadTexture : _ATALBasicUISubWnd<WCGAGUIMonoAutoLoadTexture>
{
    private WCGGuiWndTexture _m_tTextureWnd;
    public WCGAGUIWndAutoLoadTexture(WCGAGUIMonoAutoLoadTexture _wnd) : base(_wnd)
    {
    }
    
    protected override Texture _defaultReplaceTexture
    {
        get
        {
            return null;
        }
    }
    
    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get
        {
            return null;
        }
    }
    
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
        // The helper exists only if init found a texture image, so discard has to tolerate null.
        if (this._m_tTextureWnd != null)
        {
            this._m_tTextureWnd.discard();
        }
        // Clearing the field means a second discard skips the call instead of discarding the
        // helper twice.
        this._m_tTextureWnd = null;
    }
    
    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }
        if (null != this.wnd.textureImageWnd)
        {
            this._m_tTextureWnd = new WCGGuiWndTexture(this.wnd.textureImageWnd);
            // mainId and subId are read once here, so later changes on the mono are not reloaded
            // by this class.
            this._m_tTextureWnd.setTexture(this.wnd.mainId, this.wnd.subId);
        }
    }
}
