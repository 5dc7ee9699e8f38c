namespace GarvaFen {
    using UnityEngine;

    /// <summary>
    /// Wraps one window component. Show and hide callbacks fire only when the active state really
    /// changes.
    /// </summary>
    public abstract class _ATALBasicUISubWnd<T> : _IALBasicUIWndInterface where T : _AALBasicUIWndMono {

        #region Fields
        protected T _m_monoWnd;
        protected RectTransform _m_rtRectTransform;
        #endregion

        /// <summary>
        /// The texture shown until a late texture is loaded, and where late textures come from:
        /// none by default, and then they are not loaded.
        /// </summary>
        protected virtual Texture _defaultReplaceTexture { get { return null; } }
        protected virtual _AALUITextureCacheMgr _textureCacheMgr { get { return null; } }

        #region Abstract Methods
        protected abstract void _onShowWnd();
        protected abstract void _onHideWnd();
        protected abstract void _onReset();
        protected abstract void _onDiscard();
        protected abstract void _onWndInitDone();
        #endregion


        #region Constructors 
        /// <summary>
        /// This runs before a derived constructor's body, so _onWndInitDone and _onShowWnd see
        /// derived fields not yet assigned.
        /// </summary>
        protected _ATALBasicUISubWnd(T _wnd) {
            _m_monoWnd = _wnd;
            _m_rtRectTransform = _wnd.transform as RectTransform;
            _onWndInitDone();
            // An object that starts active gets _onShowWnd here, because showWnd would skip it as
            // already active.
            if (_wnd.gameObject.activeSelf) {
                _onShowWnd();
            }
        }
        #endregion

        #region Public Variables
        public bool isShow {
            get {
                return null == getGameObj() ? false : getGameObj().activeSelf;
            }
        }

        public T wnd {
            get { return _m_monoWnd; }
        }

        public GameObject go {
            get { return null == _m_monoWnd ? null : _m_monoWnd.gameObject; }
        }
        #endregion

        #region Public Methods
        public GameObject getGameObj () {
            return null == _m_monoWnd ? null : _m_monoWnd.gameObject;
        }

        public virtual void showWnd() {
            if (null == getGameObj()) {
                return;
            }

            // Already active: return so _onShowWnd never fires twice for one show.
            if(getGameObj().activeSelf) {
                return;
            }
            getGameObj().SetActive(true);
            loadAllDelayTexture();
            _onShowWnd();
        }

        public virtual void hideWnd() {
            if (null == getGameObj()) {
                return;
            }
            
            if (!getGameObj().activeSelf) {
                return;
            }
            getGameObj().SetActive(false);
            _onHideWnd();
        }

        /// <summary>
        /// Shows the window and calls _delegate once its show animation has played: after
        /// showAniTime, or the clip's length when that is not set; at once without a clip.
        /// </summary>
        public virtual void showWnd(System.Action _delegate) {
            showWnd();
            ALCommon.playWndAni(_m_monoWnd, true, _delegate);
        }

        /// <summary>
        /// Hides the window, then calls _delegate.
        /// </summary>
        public virtual void hideWnd(System.Action _delegate) {
            hideWnd();
            if (null != _delegate) {
                _delegate();
            }
        }

        public virtual void resetWnd() {
            hideWnd();
            _onReset();
        }
        
        /// <summary>
        /// Sets each late texture of the window to the default one, then to the cached one.
        /// </summary>
        public void loadAllDelayTexture() {
            _dealAllDelayTexture(true);
        }

        /// <summary>
        /// Sets each late texture back to the default one and drops its requests to the cache.
        /// </summary>
        public void discardAllDelayTexture() {
            _dealAllDelayTexture(false);
        }

        private void _dealAllDelayTexture(bool _isLoad) {
            _AALUITextureCacheMgr cacheMgr = _textureCacheMgr;
            if (null == _m_monoWnd || null == _m_monoWnd.delayLoadTextureList || null == cacheMgr) {
                return;
            }
            for (int i = 0; i < _m_monoWnd.delayLoadTextureList.Count; i++) {
                ALDelayLoadTextureWndMono textureWnd = _m_monoWnd.delayLoadTextureList[i];
                if (null == textureWnd) {
                    continue;
                }
                textureWnd.setTexture(_defaultReplaceTexture);
                if (_isLoad) {
                    cacheMgr.addTexture(textureWnd.indexInfo, textureWnd.setTexture);
                } else {
                    cacheMgr.removeLoadTextureReq(textureWnd.indexInfo, textureWnd.setTexture);
                }
            }
        }

        public virtual void discard() {
            // Hiding first lets _onHideWnd run before _onDiscard. Afterwards there is no game
            // object, so later show and hide calls do nothing.
            hideWnd();
            _onDiscard();

            if (null != _m_monoWnd) {
                ALCommon.releaseGameObj(_m_monoWnd);
            }
            _m_monoWnd = null;
        }
        #endregion
    }
}
