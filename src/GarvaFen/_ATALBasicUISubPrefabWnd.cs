/*
 * Sub-window that wraps a mono handed to its constructor, rather than one loaded from an asset
 * bundle.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// UI的PrefabUI子模块: 直接Prefab加入，不使用.unity3d资源包，通常为UI的常驻节点
    /// 最好手动初始化，在flash里面直接实例化。（通常是公用节点，内部有其他的子节点）
    /// </summary>
    public abstract class _ATALBasicUISubPrefabWnd<T> : _ATALBasicUISubWnd<T> where T : _AALBasicUIWndMono
    {
        public _ATALBasicUISubPrefabWnd(T _wnd) : base(_wnd) { }

        /// <summary>
        /// Releases textures and runs _onDiscard, but only drops the references and does not
        /// release the GameObject.
        /// </summary>
        public override void discard()
        {
            //隐藏此节点
            hideWnd();

            //放弃所有Cache
            discardAllDelayTexture();

            _onDiscard();
            _m_monoWnd = null;
            _m_rtRectTransform = null;
        }

    }
}
