using UnityEngine;

/// <summary>
/// Holds the texture that the shadow camera renders into and the map's shadow alpha, for the
/// terrain materials (WCGTerrainMatMono) to read.
/// </summary>
public class WCGShadowRenderMgr
{
    private static WCGShadowRenderMgr _g_instance = new WCGShadowRenderMgr();

    public static WCGShadowRenderMgr instance
    {
        get { return _g_instance; }
    }

    private RenderTexture _m_tShadowRenderTexture;
    private float _m_fShadowAlpha;

    protected WCGShadowRenderMgr()
    {
        _m_tShadowRenderTexture = null;
        _m_fShadowAlpha = 1f;
    }

    public RenderTexture shadowRenderTexture
    {
        get { return _m_tShadowRenderTexture; }
    }

    public float shadowAlpha
    {
        get { return _m_fShadowAlpha; }
    }

    public void initRenderTexture(RenderTexture _texture)
    {
        _m_tShadowRenderTexture = _texture;
    }

    public void setShadowAlpha(float _alpha)
    {
        _m_fShadowAlpha = _alpha;
    }
}
