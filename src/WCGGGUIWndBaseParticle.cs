/*
 * Runs a particle effect in which pooled UI particles burst from a source rect in random
 * directions and then fly to a target rect. _initParticle returns earlier particles to the cache
 * and pops new ones, and _particleBurst places each particle under the parent and schedules one
 * burst-and-fly task for it, staggered by its index. Every task carries the serial number that was
 * current when it was scheduled and stops as soon as reset, hide, discard or a new init has moved
 * the serial on. Subclasses supply burstDone and flyDone, which each task calls once for its
 * particle.
 */
using GarvaFen;
public abstract class WCGGGUIWndBaseParticle : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBaseParticle> {
    private UnityEngine.Vector2 _m_vUiRootVec;
    private WCGParticleCache _m_cParticleCache;
    private UnityEngine.Transform _m_tPaticleParent;
    public abstract void flyDone();
    public abstract void burstDone();
    private System.Collections.Generic.List<UnityEngine.RectTransform> _m_lParticleList = new System.Collections.Generic.List<UnityEngine.RectTransform>();
    /// <summary>
    /// The operation serial. Each increment makes every task created under the old value stop on
    /// its next deal call.
    /// </summary>
    private int _m_iOpSerialize = 1;
    public WCGGGUIWndBaseParticle(WCGGGUIMonoBaseParticle _wnd, WCGParticleCache _cache, UnityEngine.Transform _paticleParent) : base(_wnd) {
        _m_cParticleCache = _cache;
        _m_tPaticleParent = _paticleParent;
        // The parent's screen point is captured once, at construction. All burst and fly positions
        // are measured relative to it, so they work as positions local to that parent.
        _m_vUiRootVec = GarvaFen._AALMonoMain.instance.swapUIVector(UnityEngine.RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, _m_tPaticleParent.position));
    }
    protected int opSerialize {
        get {
            return _m_iOpSerialize;
        }
    }
    /// <summary>
    /// Discard, hide and reset each advance the serial so that particle tasks already in flight
    /// stop moving the particles.
    /// </summary>
    protected override void _onDiscard() {
        _m_cParticleCache = null;
        _m_iOpSerialize++;
    }
    protected override void _onHideWnd() {
        _m_iOpSerialize++;
    }
    protected override void _onReset() {
        _m_iOpSerialize++;
    }
    protected override void _onShowWnd() {
    }
    protected override void _onWndInitDone() {
    }
    /// <summary>
    /// Pops the particles first and then schedules their motion; the return value is the count
    /// computed from _initNum, not the number actually popped.
    /// </summary>
    protected int init(int _initNum, UnityEngine.RectTransform _srcRectTrans, UnityEngine.RectTransform _targetRectTrans) {
        int _initNum_ = _initParticle(_initNum);
        _particleBurst( _srcRectTrans, _targetRectTrans);
        return _initNum_;
    }
    public int calParticleNum(int _num) {
        // Integer division by the window's initScale. For example, 25 with a scale of 10 gives 2
        // particles.
        return _num / wnd.initScale;
    }
    public int _initParticle(int _num) {
        if (wnd == null || _m_lParticleList == null) {
            return 0;
        }
        // Returns the previous run's particles to the cache before popping new ones, so repeated
        // inits do not leak pooled items.
        reset();
        // Advancing the serial here stops any tasks left from the previous run before the new
        // tasks are created.
        _m_iOpSerialize++;
        if (_m_cParticleCache != null) {
            int __num = calParticleNum(_num);
            UnityEngine.RectTransform _rectTrans;
            for (int i=0;i<__num;++i) {
                _rectTrans = popParticle();
                if (_rectTrans == null) {
                    // A failed pop is skipped, so the list may hold fewer particles than the count
                    // that is returned.
                    continue;
                }
                _m_lParticleList.Add(_rectTrans);
            }
            return __num;
        }
        return 0;
    }
    
    /// <summary>
    /// Returns every listed particle to the cache and empties the list; it does nothing if the
    /// cache has been released by discard.
    /// </summary>
    public void reset() {
        if (_m_lParticleList == null || _m_cParticleCache == null) {
            return;
        }
        UnityEngine.RectTransform _rectTrans;
        for (int i=0;i<_m_lParticleList.Count;i++) {
            _rectTrans = _m_lParticleList[i];
            if (_rectTrans == null) {
                continue;
            }
            pushBackParticle(_rectTrans);
        }
        _m_lParticleList.Clear();
    }

    protected void pushBackParticle(UnityEngine.RectTransform _particle) {
        if (_m_cParticleCache != null) {
            _m_cParticleCache.pushBackCacheItem(_particle);
        }
    }

    protected UnityEngine.RectTransform popParticle() {
        if (_m_cParticleCache != null) {
            return _m_cParticleCache.popItem();
        }
        return null;
    }
    
    private void _particleBurst(UnityEngine.RectTransform _srcRectTrans,UnityEngine.RectTransform _targetRectTrans) {
        if (_m_lParticleList == null || wnd == null || null == _srcRectTrans) {
            return;
        }
        UnityEngine.RectTransform _rectTrans;
        for (int i=0;i<_m_lParticleList.Count;++i) {
            _rectTrans = _m_lParticleList[i];
            if (_rectTrans == null) {
                continue;
            }
            // Each particle is re-parented and placed at the parent's origin at normal scale
            // before its motion starts.
            _rectTrans.transform.parent = _m_tPaticleParent;
            _rectTrans.transform.localPosition = UnityEngine.Vector3.zero;
            _rectTrans.transform.localScale = UnityEngine.Vector3.one;
            float _r = UnityEngine.Random.Range(0f,360f);
            float _radian = _r/180*UnityEngine.Mathf.PI;
            // The burst distance is kept between radius and maxR. For example, with radius 100 and
            // maxR 300: _avgR is 200, _InSmall falls in [1, 2] and _InBig in [0.667, 1], so the
            // lower bound falls in [100, 200], the upper bound in [200, 300], and _burstR ends up
            // between 100 and 300.
            float _avgR = (wnd.maxR+wnd.radius)/2;
            float _InSmall = UnityEngine.Random.Range(1,_avgR/wnd.radius);
            float _InBig = UnityEngine.Random.Range(_avgR/wnd.maxR,1);
            float _burstR = UnityEngine.Random.Range(wnd.radius*_InSmall,wnd.maxR * _InBig);
            // The source point is converted to the same screen space as the parent and offset by
            // it; _burstR is then applied along the random angle to get the end point of the
            // burst.
            UnityEngine.Vector2 _vec = GarvaFen._AALMonoMain.instance.swapUIVector(UnityEngine.RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, _srcRectTrans.transform.position)) - _m_vUiRootVec;
            UnityEngine.Vector2 _targetBurstVec = new UnityEngine.Vector2(_vec.x + _burstR * UnityEngine.Mathf.Cos(_radian), _vec.y + _burstR*UnityEngine.Mathf.Sin(_radian));
            // Particle i gets a delay of singleParticleInitTime * i. The same value is passed both
            // to the task, where it extends the burst end time, and to the scheduler.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGMonoParticleBurstAndFlyTask(_m_iOpSerialize ,this, _m_lParticleList[i], _vec,_targetBurstVec, GarvaFen._AALMonoMain.instance.swapUIVector(UnityEngine.RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, _targetRectTrans.transform.position)) - _m_vUiRootVec, wnd.burstTime, wnd.flyTime, wnd.firstBurstAccSpeedTimeScale, wnd.firstFlyAccSpeedTimeScale, wnd.singleParticleInitTime * i), wnd.singleParticleInitTime * i);
        }
    }
    
    /// <summary>
    /// A per-particle task that reschedules itself every frame. It moves the particle from the
    /// source to its burst point, then from wherever the particle stands to the fly target, and
    /// stops early once the window's serial no longer matches.
    /// </summary>
    protected class WCGMonoParticleBurstAndFlyTask : GarvaFen._IALBaseMonoTask {
        private int _m_iSerialize;
        private UnityEngine.RectTransform _m_oParticleGo;
        private WCGGGUIWndBaseParticle _m_wWnd;
        private UnityEngine.Vector2 _m_vSrcPos;
        private UnityEngine.Vector2 _m_vTargetBurstPos;
        private UnityEngine.Vector2 _m_vTargetFlyPos;
        private float _m_fBurstTime;
        private float _m_fTotalFlyTime;
        private float _m_fBurstFristAccSpeedTimeScale;
        private float _m_fFlyFristAccSpeedTimeScale;
        private ALFloatFadeController _m_cBurstXcontroller;
        private ALFloatFadeController _m_cBurstYcontroller;
        private bool _m_bBurst;
        private float _m_fEndTime;

        public WCGMonoParticleBurstAndFlyTask(int _serialize,WCGGGUIWndBaseParticle _wnd, UnityEngine.RectTransform _particle, UnityEngine.Vector2 _resVec, UnityEngine.Vector2 _burstVec, UnityEngine.Vector2 _flyVec, float _totalBurstTime, float _totalFlyTime, float _fristBurstAccSpeedTimeScale, float _fristFlyAccSpeedTimeScale, float _detalTime) {
            _m_iSerialize = _serialize;
            _m_wWnd = _wnd;
            // The delay is folded into the end of the burst phase, so the burst ends
            // _totalBurstTime after the particle's staggered start.
            _m_fEndTime = UnityEngine.Time.realtimeSinceStartup + _totalBurstTime + _detalTime;
            _m_fTotalFlyTime = _totalFlyTime;
            _m_fFlyFristAccSpeedTimeScale = _fristFlyAccSpeedTimeScale;
            _m_fBurstFristAccSpeedTimeScale = _fristBurstAccSpeedTimeScale;
            _m_vSrcPos = _resVec;
            _m_vTargetBurstPos = _burstVec;
            _m_vTargetFlyPos = _flyVec;
            _m_oParticleGo = _particle;
            _m_fBurstTime = _totalBurstTime;
            _m_bBurst = true;
        }
        
        public void deal() {
            // A serial that does not match means the window has been reset, hidden, discarded or
            // re-initialised since this task was made, so the task stops and leaves the particle
            // where it is.
            if (_m_wWnd == null || _m_iSerialize != _m_wWnd.opSerialize) {
                return;
            }
            // The burst controllers are built on the first deal call and not in the constructor,
            // so their timing starts when the task first runs; the particle is enabled at the same
            // moment.
            if (_m_cBurstXcontroller == null || _m_cBurstYcontroller == null) {
                _m_cBurstXcontroller = new ALFloatFadeController(_m_vSrcPos.x, _m_vTargetBurstPos.x, 0, _m_fBurstTime, _m_fBurstTime * _m_fBurstFristAccSpeedTimeScale);
                _m_cBurstYcontroller = new ALFloatFadeController(_m_vSrcPos.y, _m_vTargetBurstPos.y, 0, _m_fBurstTime, _m_fBurstTime * _m_fBurstFristAccSpeedTimeScale);
                GarvaFen.ALUGUICommon.setGameObjEnable(_m_oParticleGo);
            }
            if (UnityEngine.Time.realtimeSinceStartup >= _m_fEndTime)
            {
                if (_m_bBurst) {
                    if (_m_wWnd!=null) {
                        _m_wWnd.burstDone();    
                    }
                    _m_bBurst = false;
                    // Switching to the fly phase restarts the timer and builds new controllers
                    // from the particle's current local position, so the flight continues from
                    // wherever the burst left off.
                    _m_fEndTime = UnityEngine.Time.realtimeSinceStartup + _m_fTotalFlyTime;
                    _m_cBurstXcontroller = new ALFloatFadeController(_m_oParticleGo.transform.localPosition.x, _m_vTargetFlyPos.x, 0, _m_fTotalFlyTime, _m_fTotalFlyTime * _m_fFlyFristAccSpeedTimeScale);
                    _m_cBurstYcontroller = new ALFloatFadeController(_m_oParticleGo.transform.localPosition.y, _m_vTargetFlyPos.y, 0, _m_fTotalFlyTime, _m_fTotalFlyTime * _m_fFlyFristAccSpeedTimeScale);
                    GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
                else {
                    // When the flight ends, the subclass is notified, the particle goes back to
                    // the cache and is removed from the window's list, so reset will not push it
                    // back a second time.
                    if (_m_wWnd!= null) {
                        _m_wWnd.flyDone();
                        _m_wWnd.pushBackParticle(_m_oParticleGo);
                        _m_wWnd._m_lParticleList.Remove(_m_oParticleGo);
                    }
                }
            }
            else {
                // The task reschedules itself only while the particle's object is active; once it
                // is deactivated, the task ends without calling burstDone or flyDone.
                if ((null != _m_oParticleGo.gameObject && _m_oParticleGo.gameObject.activeSelf)) {
                    _m_oParticleGo.anchoredPosition = new UnityEngine.Vector3(_m_cBurstXcontroller.curValue, _m_cBurstYcontroller.curValue, 0);
                    GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }
    }
}
