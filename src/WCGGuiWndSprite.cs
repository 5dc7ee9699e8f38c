/*
 * Binds one UI Image to the basic sprite base class, which loads sprites onto it through
 * _getImage. Hiding drops the current texture before deactivating the object. discard clears the
 * Image reference, so later show and hide calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGuiWndSprite : _AWCGGuiWndBasicSprite
{
    public WCGGuiWndSprite(Image _image)
    {
        _m_riImageWnd = _image;
    }

    public UnityEngine.UI.Image image
    {
        get { return _m_riImageWnd; }
    }

    public void showWnd()
    {
        if (null == _m_riImageWnd) { return; }
        _m_riImageWnd.gameObject.SetActive(true);
    }

    public void hideWnd()
    {
        if (null == _m_riImageWnd) { return; }
        // The texture is released before the object is deactivated, so a hidden window holds no
        // loaded sprite.
        discardTexture();
        _m_riImageWnd.gameObject.SetActive(false);
    }

    public override void discard()
    {
        base.discard();
        // Base cleanup runs first, while _getImage can still return the Image.
        _m_riImageWnd = null;
    }

    protected override Image _getImage()
    {
        return _m_riImageWnd;
    }

    private Image _m_riImageWnd;
}
