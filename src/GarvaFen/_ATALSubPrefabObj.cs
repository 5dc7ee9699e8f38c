/*
 * Loads a prefab through the resource core and makes a copy holding a T component. The copy is
 * placed hidden under the given parent, and then the show state asked for is applied. A show
 * before the copy exists records the wish and starts the load; a hide clears it, so the copy stays
 * hidden. _setLoadDone is called on every path out of the load, whether it succeeds or fails.
 * Discarding hides the copy, runs _onDiscard and releases the copy.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A prefab loaded from a resource core into a copy under a parent. show and hide may come
    /// before the load ends: the copy takes the last one asked for once it is made.
    /// </summary>
    public abstract class _ATALSubPrefabObj<T> : _AALBasicLoadObj where T : ALBasicSubPrefabMono
    {
        private Transform _m_tParent;
        /// <summary>
        /// The show state asked for. It may be true before the copy exists, and then it means show
        /// once loaded.
        /// </summary>
        private bool _m_bIsShow = false;
        protected T _m_tObj = null;

        protected _ATALSubPrefabObj(Transform _parent)
        {
            _m_tParent = _parent;
        }

        protected abstract string _monoAssetPath { get; }
        protected abstract string _monoObjName { get; }
        protected abstract ALResourceCore _resourceCore { get; }
        protected abstract void _onDiscard();
        protected abstract void _onHide();
        protected abstract void _onShow();
        protected abstract void _onInitDone();

        public T obj
        {
            get { return _m_tObj; }
        }

        public bool isShow
        {
            get { return _m_bIsShow; }
        }

        protected override void _loadOp()
        {
            if (null == _resourceCore || string.IsNullOrEmpty(_monoAssetPath))
            {
                // Without a resource core or asset path nothing is made, but the load is still
                // marked done and obj stays null.
                _setLoadDone();
                return;
            }
            _resourceCore.loadAsset(_monoAssetPath, _onAssetLoaded, null);
        }

        protected void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            // Discarded while loading
            if (!isLoading)
            {
                return;
            }
            GameObject template = _isSuc && null != _assetObj ? _assetObj.load(_monoObjName) as GameObject : null;
            if (null == template)
            {
                Debug.LogError("Load sub prefab: " + _monoAssetPath + " object: " + _monoObjName + " fail!");
                _setLoadDone();
                return;
            }
            GameObject go = GameObject.Instantiate(template) as GameObject;
            _m_tObj = null == go ? null : go.GetComponent<T>();
            if (null == _m_tObj)
            {
                Debug.LogError("Sub prefab: " + _monoObjName + " don't have Mono: " + typeof(T) + "!");
                // A copy without the T component is released again rather than left in the scene.
                ALCommon.releaseGameObj(go);
                _setLoadDone();
                return;
            }
            // With worldPositionStays false, the copy keeps its prefab's local position, rotation
            // and scale under the parent. It starts inactive, so it only appears through show.
            go.transform.SetParent(_m_tParent, false);
            go.SetActive(false);
            _onInitDone();
            _setLoadDone();
            if (_m_bIsShow)
            {
                // The flag is cleared first because show returns early when it is already true.
                // For example, show() before the load sets the flag true; here it becomes false,
                // and show() then activates the copy and plays its animation.
                _m_bIsShow = false;
                show();
            }
        }

        /// <summary>
        /// Shows the copy, playing its show animation; loads it first when needed.
        /// </summary>
        public void show()
        {
            if (null == _m_tObj)
            {
                // The wish is kept, and _onAssetLoaded applies it once the copy is made.
                _m_bIsShow = true;
                load();
                return;
            }
            // A second show on a copy already shown does nothing, so the animation and _onShow run
            // once per change.
            if (_m_bIsShow)
            {
                return;
            }
            _m_bIsShow = true;
            _m_tObj.gameObject.SetActive(true);
            if (null != _m_tObj.objAnimation && !string.IsNullOrEmpty(_m_tObj.showAniName))
            {
                _m_tObj.objAnimation.Play(_m_tObj.showAniName);
            }
            _onShow();
        }

        public void hide()
        {
            if (!_m_bIsShow)
            {
                return;
            }
            // The flag is cleared even without a copy, so a hide before the load ends cancels the
            // pending show.
            _m_bIsShow = false;
            if (null == _m_tObj)
            {
                return;
            }
            _m_tObj.gameObject.SetActive(false);
            _onHide();
        }

        protected override void _discard()
        {
            // Hiding first lets _onHide run while the copy still exists.
            hide();
            _onDiscard();
            if (null != _m_tObj)
            {
                ALCommon.releaseGameObj(_m_tObj);
            }
            _m_tObj = null;
        }
    }
}
