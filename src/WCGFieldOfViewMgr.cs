/*
 * Keeps a visibility mask as an RGB texture with one pixel per x,y position, where black marks
 * seen, mid grey half seen and white unseen positions. The three setters write single pixels and
 * raise a dirty flag. Render uploads the pixels with Apply only when that flag is set, so many
 * writes per frame cost one upload. Init must run before the setters do anything. A RawImage
 * registered with RegMiniMap gets the texture in its material's _Mask slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGFieldOfViewMgr
{
    private static Color _g_cCanSee = new Color( 0.0f, 0.0f, 0.0f );
    private static Color _g_cHalfCanSee = new Color( 0.5f, 0.5f, 0.5f );
    private static Color _g_cCanNotSee = new Color( 1.0f, 1.0f, 1.0f );

    /// <summary>
    /// Created when the class loads, so the null check in the getter matters only if the field is
    /// ever reset.
    /// </summary>
    private static WCGFieldOfViewMgr _g_instance = new WCGFieldOfViewMgr();
    public static WCGFieldOfViewMgr instance
    {
        get
        {
            if( _g_instance == null )
                _g_instance = new WCGFieldOfViewMgr();
            return _g_instance;
        }   		
    }
    private RawImage _m_iImage;
    private Texture2D _m_tViewInfo;
    public Texture2D texture { get { return _m_tViewInfo; } }
    public int width { get { return _m_tViewInfo.width; } }
    public int height { get { return _m_tViewInfo.height; } }
    private bool _m_bChange = false;

    public void Init( int _width, int _height  )
    {
        // No mipmaps, so pixel writes need no mip regeneration; Clamp stops samples past the
        // border from wrapping to the opposite edge.
        _m_tViewInfo = new Texture2D( _width, _height, TextureFormat.RGB24, false );
        _m_tViewInfo.wrapMode = TextureWrapMode.Clamp;
        // Every pixel starts as unseen. The texture is then pushed to any image that is already
        // registered, which matters when RegMiniMap ran before Init.
        resetFogTexture();
        _setMiniMap();
    }

    public void resetFogTexture()
    {
        if( null == _m_tViewInfo )
            return;

        for( int w = 0; w < _m_tViewInfo.width; ++w )
            for( int h = 0; h < _m_tViewInfo.height; ++h )
                _m_tViewInfo.SetPixel( w, h, _g_cCanNotSee );

        // Applies at once and clears the flag, since any pending single-pixel writes were just
        // overwritten.
        _m_tViewInfo.Apply();
        _m_bChange = false;
    }

    public void Clear()
    {
        GameObject.Destroy( _m_tViewInfo );
        UnregMiniMap();
    }

    public void RegMiniMap( RawImage _image )
    {
        // Detaches the previous image first, so its material stops showing this mask.
        if( null != _m_iImage )
            UnregMiniMap();
        _m_iImage = _image;
        _setMiniMap();
    }

    protected void _setMiniMap()
    {
        if( _m_iImage != null )
        {
            _m_iImage.material.SetTexture( "_Mask", _m_tViewInfo );
        }
    }

    public void UnregMiniMap()
    {
        if( _m_iImage != null )
        {
            _m_iImage.material.SetTexture( "_Mask", null );
        }
        _m_iImage = null;
    }

    public void setCanSee( int _x, int _y )
    {
        if( null == _m_tViewInfo )
            return;

        // Out-of-range coordinates are ignored. For example, x equal to width is rejected because
        // valid columns run from 0 to width - 1.
        if( _x < 0 || _y < 0 || _x >= _m_tViewInfo.width || _y >= _m_tViewInfo.height )
            return;
        _m_tViewInfo.SetPixel( _x, _y, _g_cCanSee );
        _m_bChange = true; 
    }

    public void setHalfSee(  int _x, int _y )
    {
        if( null == _m_tViewInfo )
            return;

        if( _x < 0 || _y < 0 || _x >= _m_tViewInfo.width || _y >= _m_tViewInfo.height )
            return;
        _m_tViewInfo.SetPixel( _x, _y, _g_cHalfCanSee );
        _m_bChange = true;
    }

    public void setCanNotSee( int _x, int _y )
    {
        if( null == _m_tViewInfo )
            return;

        if( _x < 0 || _y < 0 || _x >= _m_tViewInfo.width || _y >= _m_tViewInfo.height )
            return;
        _m_tViewInfo.SetPixel( _x, _y, _g_cCanNotSee );
        _m_bChange = true;
    }

    public void Render()
    {
        if( !_m_bChange ) return;

        _m_bChange = false;
        _m_tViewInfo.Apply();
    }
}
