/*
 * Puts a texture onto the RawImage of its own GameObject, looking that component up only on first
 * use and caching it, and clears the texture again on reset.
 */
using UnityEngine.UI;
using UnityEngine;

namespace GarvaFen {
    public class ALDelayLoadTextureWndMono : MonoBehaviour {
        public ALBasicResIndexInfo indexInfo;
        RawImage _m_riTextureImage;
        #region Wnd

        public void setTexture(Texture _texture) {
            if (null == _m_riTextureImage) {
                _m_riTextureImage = GetComponent<RawImage>();
            }

            if (null != _m_riTextureImage) {
                _m_riTextureImage.texture = _texture;
            }
        }

        public void reset() {
            // Before setTexture has run once the cache is still empty, so reset changes nothing.
            if (null != _m_riTextureImage) {
                _m_riTextureImage.texture = null;
            }
        }

        #endregion
    }
}
