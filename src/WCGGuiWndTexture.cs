/*
 * Wraps one RawImage for the basic texture class, which reaches it through _getRawImage; hideWnd
 * calls discardTexture before deactivating, and discard clears the field after the base has
 * finished.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGuiWndTexture : _AWCGGuiWndBasicTexture
{
    public WCGGuiWndTexture(RawImage _rawImage)
    {
        _m_riRawImageWnd = _rawImage;
    }

    public RawImage rawImage
    {
        get { return _m_riRawImageWnd; }
    }

    public void showWnd()
    {
        // After discard the field is null, so showWnd and hideWnd then do nothing.
        if (null == _m_riRawImageWnd) { return; }
        _m_riRawImageWnd.gameObject.SetActive(true);
    }

    public void hideWnd()
    {
        if (null == _m_riRawImageWnd) { return; }
        // Hiding discards the texture; showWnd only reactivates the object and loads nothing.
        discardTexture();
        _m_riRawImageWnd.gameObject.SetActive(false);
    }

    public override void discard()
    {
        // Base discard runs first, while _getRawImage still returns the image.
        base.discard();
        _m_riRawImageWnd = null;
    }

    protected override RawImage _getRawImage()
    {
        return _m_riRawImageWnd;
    }

    private RawImage _m_riRawImageWnd;
}
