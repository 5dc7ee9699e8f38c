/*
 * Loads a window prefab through ALUIWndLoaderMgr and instantiates it under a parent transform. It
 * then runs show, hide, reset and discard for that window and hands per-window work to abstract
 * hooks in subclasses. _loadOp starts the load under a fresh serial number, and either load
 * callback passes the new mono to _initPrefab, which caches the RectTransform, deactivates the
 * object, calls _onWndInitDone and reports the load done. showWnd, hideWnd and the delayed-texture
 * methods share the _m_bIsShow flag: textures are requested only while shown and released only
 * once hidden, and hiding deactivates the object only after the hide animation has run. Discarding
 * resets the serial to -1, so a bundle result that arrives afterwards is dropped.
 */
using UnityEngine;
using System;


namespace GarvaFen
{
    /// <summary>
    /// 通过子线程预加载Prefab资源的UIWnd子模块
    /// 全局通用基类，请勿随意修改！
    /// </summary>
    public abstract class _ATALBasicLoadPrefabSubUIWnd<T> : _AALBasicLoadObj, _IALBasicUIWndInterface where T : _AALBasicUIWndMono
    {
        /// <summary>
        /// [线程相关] 序列号
        /// </summary>
        private long _m_lLoadSerialize;

        /// <summary>
        /// Wnd父渲染节点
        /// </summary>
        private Transform _m_tParentTransform = null;

        /// <summary>
        /// 具体的UIWnd Script
        /// </summary>
        protected T _m_monoWnd = null;

        /// <summary>
        /// UIWnd Rect节点
        /// </summary>
        protected RectTransform _m_rtRectTransform = null;

        /// <summary>
        /// UIWnd 当前是否已显示
        /// </summary>
        private bool _m_bIsShow;

        /// <summary>
        /// 当前所有的的需要延迟加载的Texture是否已加载
        /// </summary>
        private bool _m_bIsTextureLoaded;


        #region 子类需要继承的抽象函数

        /// <summary>
        /// [实现] 当UIWnd调用 ShowWnd的时候被调用，方便子类能做一些相关事情
        /// </summary>
        protected abstract void _onShowWnd();

        /// <summary>
        /// [实现] 当UIWnd调用 HideWnd的时候被调用，方便子类能做一些相关事情
        /// </summary>
        protected abstract void _onHideWnd();

        /// <summary>
        /// [实现] 当UIWnd调用 ResetWnd的时候被调用，方便子类能做一些相关事情
        /// </summary>
        protected abstract void _onReset();

        /// <summary>
        /// [实现] 当UIWnd销毁的时候，被调用的函数
        /// </summary>
        protected abstract void _onDiscard();

        /// <summary>
        /// [实现] 当UIWnd初始化成功的时候，被调用的函数
        /// </summary>
        protected abstract void _onWndInitDone();


        /// <summary>
        /// [实现] Wnd绑定的Prefab资源路径
        /// </summary>
        protected abstract string _monoAssetPath { get; }

        /// <summary>
        /// [实现] Wnd预设的prefab 的CS对象
        /// </summary>
        protected abstract string _monoObjName { get; }

        /// <summary>
        /// [实现] 当前Wnd使用的资源类型（若返回NULL，则为Resources）
        /// </summary>
        protected abstract ALResourceCore _resourceCore { get; }

        /// <summary>
        /// [实现] 延迟加载纹理在加载完成前使用的默认替换纹理
        /// </summary>
        protected abstract Texture _defaultReplaceTexture { get; }

        /// <summary>
        /// [实现] 当前Wnd所关联的UI图集的纹理缓存管理器（若返回NULL，则Wnd不支持UI图集缓存）
        /// </summary>
        protected abstract _AALUITextureCacheMgr _textureCacheMgr { get; }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_parent"></param>
        protected _ATALBasicLoadPrefabSubUIWnd(Transform _parent)
        {
            // -1 means no load is active: _loadUIDelegate(bool, ...) returns at once while the
            // serial is -1, so a bundle result that arrives before _loadOp or after _discard
            // changes nothing.
            _m_lLoadSerialize = -1;
            _m_tParentTransform = _parent;

            //初始化UIWnd
            _m_bIsTextureLoaded = false;
        }

        /// <summary>
        /// [获取] 当前父级 UIWnd是否可见
        /// </summary>
        public bool isShow
        {
            // Reads activeSelf of the GameObject, not _m_bIsShow. While a hide animation plays,
            // _m_bIsShow is already false but this still returns true until _realHideWnd
            // deactivates the object.
            get
            {
                if (null == getGameObj())
                {
                    return false;
                }
                else
                {
                    return getGameObj().activeSelf;
                }
            }
        }

        /// <summary>
        /// 返回 具体的Mono
        /// </summary>
        public T wnd
        {
            get { return _m_monoWnd; }
        }

        /// <summary>
        /// 返回 当前Mono的GameObject
        /// </summary>
        public GameObject go
        {
            // Returns the same value as getGameObj(): null until a mono of type T has been loaded,
            // and again after discard.
            get
            {
                if (null == _m_monoWnd)
                {
                    return null;
                }
                return _m_monoWnd.gameObject;
            }
        }

        /// <summary>
        /// [获取] 当前Wnd的RectTransform
        /// </summary>
        public RectTransform rectTransform
        {
            get { return _m_rtRectTransform; }
        }

        /// <summary>
        /// 加载步骤
        /// </summary>
        protected override void _loadOp()
        {
            //初始化序列号
            _m_lLoadSerialize = _AALMonoMain.newObjSerialzie();


            // With no resource core, loading finishes at once and no window is created. _m_monoWnd
            // stays null, so the show and hide calls only invoke their callbacks.
            if (null == _resourceCore)
            {
                //没有资源文件
                _setLoadDone();
                return;
            }

            //Load ui asset
            ALUIWndLoaderMgr.instance.loadAsset(_monoAssetPath, _monoObjName, _loadUIDelegate, null, _loadUIDelegate, _resourceCore);
        }


        /// <summary>
        /// ui loaded
        /// </summary>
        /// <param name="_isSuc"></param>
        /// <param name="_assetObj"></param>
        protected void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            // Both overloads are passed to loadAsset; C# binds each argument to the overload whose
            // signature matches that parameter's delegate type. This one receives a bundle result
            // and is the only path that checks the serial.
            if (_m_lLoadSerialize == -1)
            {
                return;
            }

            // A failed load still calls _setLoadDone so the load object completes; the window just
            // stays null.
            if (!_isSuc)
            {
                //文件未加载完毕
                Debug.LogError("Load GUI Assset: " + _monoAssetPath + " res file load fail!");
                _setLoadDone();
                return;
            }

            // The `as T` cast gives null when the loaded object is not a T, and _initPrefab then
            // logs the error and finishes the load without a window.
            _m_monoWnd = _AALMonoMain.instance.loadUI(_assetObj, _monoObjName, _m_tParentTransform) as T;

            _initPrefab();
        }

        /// <summary>
        /// ui loaded
        /// </summary>
        /// <param name="_go"></param>
        protected void _loadUIDelegate(GameObject _go)
        {
            if (null == _go)
            {
                //文件未加载完毕
                Debug.LogError("Load GUI Assset: " + _monoAssetPath + " res file load fail!");
                _setLoadDone();
                return;
            }

            _m_monoWnd = _AALMonoMain.instance.loadUI(_go, _monoObjName, _m_tParentTransform) as T;

            _initPrefab();
        }

        /// <summary>
        /// This is the shared tail of both load callbacks, and each of its paths ends in
        /// _setLoadDone. _onWndInitDone runs before _setLoadDone, so subclass setup is finished by
        /// the time completion is reported. The window starts inactive with _m_bIsShow false, so
        /// the first showWnd does the full activation.
        /// </summary>
        protected void _initPrefab()
        {
            if (null == _m_monoWnd)
            {
                Debug.LogError("UI Wnd Asset: " + _monoAssetPath + " object: " + _monoObjName + " don't have Mono: " + typeof(T).ToString() + "!");
                _setLoadDone();
                return;
            }

            if (null != _m_monoWnd && null != _m_monoWnd.transform)
            {
                // The RectTransform is looked up once here; it stays null if the prefab root has
                // no RectTransform component.
                _m_rtRectTransform = _m_monoWnd.transform.GetComponent<RectTransform>();
            }

            //默认隐藏
            if (null != _m_monoWnd.gameObject)
            {
                _m_monoWnd.gameObject.SetActive(false);
            }

            _m_bIsShow = false;

            //Wnd Init Done
            _onWndInitDone();


            //Set Done
            _setLoadDone();
        }

        /// <summary>
        /// [接口实现] 返回当前 UIWnd对应的 GameObject
        /// </summary>
        public GameObject getGameObj()
        {
            // The early exits in showWnd and hideWnd rely on this returning null while no window
            // is loaded.
            if (null == _m_monoWnd)
            {
                return null;
            }

            return _m_monoWnd.gameObject;
        }

        /// <summary>
        /// [接口实现] 显示当前UIWnd
        /// </summary>
        public virtual void showWnd()
        {
            // Same as showWnd(Action) with no completion callback.
            showWnd(null);
        }

        /// <summary>
        /// [接口实现] 显示当前UIWnd, 回调函数在Animation播放完毕后才触发
        /// </summary>
        public virtual void showWnd(Action _delegate)
        {
            //如果UIWnd不存在
            if (null == getGameObj())
            {
                // The callback still runs, at once, when there is no window, so callers that wait
                // on it are not left hanging.
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }

            //如果UIWnd已经显示了
            if (_m_bIsShow)
            {
                // A window that is already shown does not replay its animation; the callback fires
                // immediately.
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }

            //显示当前UIWnd节点
            getGameObj().SetActive(true);
            // The flag must be set before checkAndLoadDelayTexture, which requests textures only
            // while _m_bIsShow is true.
            _m_bIsShow = true;

            //load child
            {
                // Each non-null raycaster is registered with _AALMonoMain. hideWnd unregisters the
                // same list, and both sides are guarded by _m_bIsShow, so each registration is
                // paired with one unregistration.
                if (null != wnd.uiGraphicRaycasterList && (wnd.uiGraphicRaycasterList.Count > 0))
                {
                    for (int i = 0; i < wnd.uiGraphicRaycasterList.Count; i++)
                    {
                        if (null == wnd.uiGraphicRaycasterList[i])
                        {
                            continue;
                        }

                        _AALMonoMain.instance.regGraphic(wnd.uiGraphicRaycasterList[i]);
                    }
                }
            }

            //加载延迟加载的纹理
            checkAndLoadDelayTexture();

            //子类显示函数
            _onShowWnd();

            // The caller's callback is the done action and no animation-end action is given. It
            // fires after showAniTime, or after the clip length when showAniTime is below 0.001,
            // or at once when there is no Animation or clip.
            _dealAniAction(wnd.showAniName, wnd.showAniTime, _delegate, null);
        }

        /// <summary>
        /// [接口实现] 隐藏当前UIWnd
        /// </summary>
        public virtual void hideWnd()
        {
            // Same as hideWnd(Action) with no completion callback.
            hideWnd(null);
        }

        /// <summary>
        /// [接口实现] 隐藏当前UIWnd, 回调函数在Animation播放完毕后才触发
        /// </summary>
        public virtual void hideWnd(Action _delegate)
        {
            //如果UIWnd不存在
            if (null == getGameObj())
            {
                // The callback runs at once when there is no window, just as in showWnd.
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }

            //如果UIWnd没显示
            if (!_m_bIsShow)
            {
                // A window that is already hidden skips the animation and unregistration, and the
                // callback fires immediately.
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }

            //标记当前UIWnd为隐藏
            _m_bIsShow = false;

            //unload child
            {
                if (null != wnd.uiGraphicRaycasterList && (wnd.uiGraphicRaycasterList.Count > 0))
                {
                    for (int i = 0; i < wnd.uiGraphicRaycasterList.Count; i++)
                    {
                        if (null == wnd.uiGraphicRaycasterList[i])
                        {
                            continue;
                        }

                        // Undoes the registration that showWnd made for each non-null raycaster in
                        // the same list.
                        _AALMonoMain.instance.unregGraphic(wnd.uiGraphicRaycasterList[i]);
                    }
                }
            }

            //子类隐藏函数
            _onHideWnd();

            //如果UI为NULL
            if (null == wnd)
            {
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }

            //隐藏按钮的动作
            _dealAniAction(wnd.hideAniName, wnd.hideAniTime, _delegate, _realHideWnd);
        }

        /// <summary>
        /// 实际隐藏Wnd
        /// </summary>
        protected void _realHideWnd()
        {
            //放弃所有Cache
            discardAllDelayTexture();

            // This runs once the hide clip has played, or at once when there is no clip. If
            // showWnd ran in between, _m_bIsShow is true again and the object must stay active.
            // The discardAllDelayTexture call above also returns early in that case, so the
            // textures are kept.
            if (_m_bIsShow)
            {
                //如果此Wnd已被重新Show，则不再设置为隐藏
                return;
            }

            if (null == getGameObj())
            {
                return;
            }

            // No SetActive(false) call is made on an object that is already inactive.
            if (!getGameObj().activeSelf)
            {
                return;
            }

            getGameObj().SetActive(false);
        }

        /// <summary>
        /// [接口实现] 重设当前UIWnd
        /// </summary>
        public virtual void resetWnd()
        {
            //隐藏UIWnd
            hideWnd();

            //子类负责的重设函数
            _onReset();
        }

        /// <summary>
        /// 内部回收资源
        /// </summary>
        protected override void _discard()
        {
            // The serial is cleared first, so a pending bundle result is ignored from here on.
            _m_lLoadSerialize = -1;

            // hideWnd sets _m_bIsShow to false and may schedule _realHideWnd for later; the
            // discardAllDelayTexture call that follows can release the textures immediately
            // because the flag is already false.
            hideWnd();

            //放弃所有Cache
            discardAllDelayTexture();


            //子类负责的放弃函数
            _onDiscard();
            if (null != _m_monoWnd)
            {
                // After release both references are nulled, so getGameObj returns null and a
                // _realHideWnd that fires later stops at its null check.
                ALCommon.releaseGameObj(_m_monoWnd);
            }
            _m_monoWnd = null;
            _m_rtRectTransform = null;
        }

        /// <summary>
        /// [接口实现] 当此UIWnd 处于显示状态的时候，加载UI图集到Widget上
        /// </summary>
        public void checkAndLoadDelayTexture()
        {
            //如果纹理已经加载或UI未显示，则直接跳出
            if (_m_bIsTextureLoaded || !_m_bIsShow)
            {
                // _m_bIsTextureLoaded is true only between a show and the next hide, so repeated
                // calls while shown do not add duplicate requests.
                return;
            }

            // The flag is set before the null checks. A window without a list or cache manager
            // therefore still counts as loaded, and the later discard call only clears the flag.
            _m_bIsTextureLoaded = true;

            //通过纹理缓存管理器，访问纹理资源
            var _cacheMgr = _textureCacheMgr;

            if (null == wnd || null == wnd.delayLoadTextureList || null == _cacheMgr)
            {
                //如果没有DelayLoadTexture列表或者缓存管器
                return;
            }

            //循环列表
            ALDelayLoadTextureWndMono _wnd = null;
            for (int i = 0; i < wnd.delayLoadTextureList.Count; i++)
            {
                //当前UI Texture
                _wnd = wnd.delayLoadTextureList[i];
                // Each texture shows _defaultReplaceTexture until the cache manager passes the
                // real texture to its setTexture callback.
                if (null == _wnd)
                {
                    continue;
                }

                //重置为空图
                _wnd.setTexture(_defaultReplaceTexture);

                //从容器中获得纹理
                _cacheMgr.addTexture(_wnd.indexInfo, _wnd.setTexture);
            }
        }

        /// <summary>
        /// [接口实现] 当此UIWnd 处于隐藏状态的时候，放弃纹理缓存
        /// </summary>
        public void discardAllDelayTexture()
        {
            //如果纹理未加载或UI仍在显示，则直接跳出
            if (!_m_bIsTextureLoaded || _m_bIsShow)
            {
                // This mirrors checkAndLoadDelayTexture: it only acts after a load and once the
                // window is no longer shown.
                return;
            }

            // Clearing the flag lets the next showWnd request the textures again.
            _m_bIsTextureLoaded = false;

            //通过纹理缓存管理器，访问纹理资源
            var _cacheMgr = _textureCacheMgr;

            if (null == wnd || null == wnd.delayLoadTextureList || null == _cacheMgr)
            {
                //如果没有DelayLoadTexture列表或者缓存管器
                return;
            }

            //循环列表
            ALDelayLoadTextureWndMono _wnd = null;
            for (int i = 0; i < wnd.delayLoadTextureList.Count; i++)
            {
                //当前UI Texture
                _wnd = wnd.delayLoadTextureList[i];
                // Null entries are skipped here just as in the load loop, so only entries that
                // actually got a request are cancelled.
                if (null == _wnd)
                {
                    continue;
                }

                //重置为空图
                _wnd.setTexture(_defaultReplaceTexture);

                //取消容器中的纹理加载请求
                _cacheMgr.removeLoadTextureReq(_wnd.indexInfo, _wnd.setTexture);
            }
        }


        /// <summary>
        /// [局部函数] 处理Ani的播放和回调函数
        /// </summary>
        /// <param name="_aniName">动画名称</param>
        /// <param name="_delayTime">回调函数的延迟时间; 如果小于等于0，则使用自身_aniName对应的AnimationClip的长度</param>
        /// <param name="_doneAction">节点执行完成后的回调函数</param>
        /// <param name="_aniDoneAction">播放动画执行完的回调函数</param>
        protected void _dealAniAction(string _aniName, float _delayTime, Action _doneAction, Action _aniDoneAction)
        {
            // Example: a hide with hideAniTime 0.2 and a 0.5 s clip runs the callback after 0.2 s
            // and _realHideWnd after 0.5 s. With hideAniTime 0, both are scheduled at 0.5 s.
            if (null != wnd && null != wnd.wndAnimation)
            {
                //获得clip 动画
                AnimationClip _clip = wnd.wndAnimation.GetClip(_aniName);
                if (null != _clip)
                {
                    //默认延迟时间为动画持续时间
                    float _delayDelta = _delayTime;
                    // Any value below 0.001, including 0 and negatives, means "use the clip
                    // length".
                    if (_delayDelta < 0.001f)
                    {
                        _delayDelta = _clip.length;
                    }

                    //播放动画
                    wnd.wndAnimation.Play(_aniName, PlayMode.StopAll);

                    //要求 主线程计算运行延迟时间，然后调用下一步函数
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneAction), _delayDelta);

                    //要求 主线程计算运行延迟时间，然后探测动画是否执行完毕
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_aniDoneAction), _clip.length);
                }
                else
                {
                    //直接调用下一步函数
                    if (null != _doneAction)
                    {
                        // With no clip, or with no Animation below, both actions run
                        // synchronously, done action first. On hide, the callback therefore runs
                        // before the object is deactivated.
                        _doneAction();
                    }

                    //如果动画执行函数不为空
                    if (null != _aniDoneAction)
                    {
                        _aniDoneAction();
                    }
                }
            }
            else
            {
                //直接调用下一步函数
                if (null != _doneAction)
                {
                    _doneAction();
                }

                //如果动画执行函数不为空
                if (null != _aniDoneAction)
                {
                    _aniDoneAction();
                }
            }
        }
    }
}
