/*
 * On Start, hands the shadow render texture and shadow alpha from WCGShadowRenderMgr to each
 * non-null material on this object's Renderer. Later changes in the manager are not picked up.
 */
using UnityEngine;

public class WCGTerrainMatMono : MonoBehaviour
{
    void Start()
    {
        Renderer _r = GetComponent<Renderer>();
        if( null == _r )
            return;

        for( int i = 0; i < _r.materials.Length; ++i )
        {
            if( null == _r.materials[i] )
                continue;
            _r.materials[i].SetTexture( "_ShadowPic", WCGShadowRenderMgr.instance.shadowRenderTexture );
            _r.materials[i].SetFloat( "_ShadowAlpha", WCGShadowRenderMgr.instance.shadowAlpha );
        }
    }
}
