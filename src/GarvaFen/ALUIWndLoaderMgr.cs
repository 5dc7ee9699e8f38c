/*
 * Decides where UI window prefabs are loaded from: a shared manager normally hands every request
 * to the ALResourceCore passed in, but once setLoadFromLocal has been called it first tries
 * Unity's Resources folder under the given root path. A successful local load hands the loaded
 * prefab asset to the local delegate and skips the resource core. If the local load fails, the
 * request falls back to the resource core with the normal delegates. The mode stays on until
 * resetLoadFromLocal clears it.
 */
using System;
using UnityEngine;

namespace GarvaFen {
    public class ALUIWndLoaderMgr {
        private bool _m_bLoadFromLocal;
        private string _m_sLocalRootPath;
        protected ALUIWndLoaderMgr() {
            _m_bLoadFromLocal = false;
            _m_sLocalRootPath = string.Empty;
        }

        /// <summary>
        /// The static field is already filled at type load, so this getter normally just returns
        /// that object.
        /// </summary>
        public static ALUIWndLoaderMgr instance {
            get {
                if (null == _g_instance) {
                    _g_instance = new ALUIWndLoaderMgr();
                }
                return _g_instance;
            }
        }

        public bool isLoadFromLocal {
            get { return _m_bLoadFromLocal; }
        }

        public void setLoadFromLocal(string _localRootPath) {
            _m_bLoadFromLocal = true;
            _m_sLocalRootPath = _localRootPath;
        }

        public void resetLoadFromLocal() {
            _m_bLoadFromLocal = false;
            _m_sLocalRootPath = string.Empty;
        }

        public void loadAsset(string _assetPath, string _objName, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate, Action<GameObject> _localLoadDelegate, ALResourceCore _resourceCore) {
            if (!_m_bLoadFromLocal) {
                _resourceCore.loadAsset(_assetPath, _delegate, _lateDelegate);
            } else {
                // Resource path example: root "UI", asset "wnd/bag.unity3d", object "BagWnd" gives
                // "UI/wnd/bag/BagWnd". When the asset is found and _localLoadDelegate is null, no
                // callback of either kind runs.
                GameObject __obj = Resources.Load<GameObject>(_m_sLocalRootPath + "/" + _assetPath.Replace(".unity3d", string.Empty) + "/" + _objName);
                if (null != __obj) {
                    if (null != _localLoadDelegate) {
                        _localLoadDelegate(__obj);
                    }
                } else {
                    _resourceCore.loadAsset(_assetPath, _delegate, _lateDelegate);
                }
            }
        }

        public void loadAsset<T>(string _assetPath, string _objName, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate, Action<T> _localLoadDelegate, ALResourceCore _resourceCore) where T : ALBasicSubPrefabMono {
            if (!_m_bLoadFromLocal) {
                _resourceCore.loadAsset(_assetPath, _delegate, _lateDelegate);
            } else {
                // Same lookup as the GameObject overload, but the asset is loaded as T and passed
                // to the typed delegate.
                T __mono = Resources.Load<T>(_m_sLocalRootPath + "/" + _assetPath.Replace(".unity3d", string.Empty) + "/" + _objName);
                if (null != __mono) {
                    if (null != _localLoadDelegate) {
                        _localLoadDelegate(__mono);
                    }
                } else {
                    _resourceCore.loadAsset(_assetPath, _delegate, _lateDelegate);
                }
            }
        }

        static ALUIWndLoaderMgr _g_instance = new ALUIWndLoaderMgr();
    }
}
