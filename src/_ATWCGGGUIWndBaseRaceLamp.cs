/// <summary>
/// Gui层跑马灯显示
/// </summary>
public abstract class _ATWCGGGUIWndBaseRaceLamp : _AWCGGGUIBasicWnd<WCGGGUIMonoBaseRaceLamp> {
    public _ATWCGGGUIWndBaseRaceLamp() : base(GarvaFen.EALUIWndLayer.ADDITION) {
    }

    #region implement abstract

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onDiscard() {
    }

    protected override void _onWndInitDone() {
        // The queue and busy flag exist only after init; before that showTextInfo returns because
        // wnd is null.
        _m_lPendingShowInfoList = new System.Collections.Generic.List<string>();
        _m_bIsShow = false;
    }
    #endregion

    /// <summary>
    /// 外部调用显示文本信息
    /// </summary>
    /// <param name="_info"></param>
    public void showTextInfo(string _info) {
        if(null == wnd || null == wnd.text) {
            return;
        }

        // If nothing is scrolling the text is shown at once; otherwise it waits in arrival order.
        if(!_m_bIsShow) {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.text , _info);
            showInfo(_info);
        } else if(null != _m_lPendingShowInfoList) {
            _m_lPendingShowInfoList.Add(_info);
        }
    }

    private void _showNext() {
        // With the queue empty, the window hides and the flag clears so the next message is shown
        // immediately.
        if(null == _m_lPendingShowInfoList || _m_lPendingShowInfoList.Count == 0) {
            hideWnd();
            _m_bIsShow = false;
            return;
        }

        // Takes the oldest queued message first.
        showInfo(_m_lPendingShowInfoList[0]);
        _m_lPendingShowInfoList.RemoveAt(0);
    }

    /// <summary>
    /// 显示某个文本信息
    /// </summary>
    /// <param name="_str"></param>
    private void showInfo(string _str) {
        if(false == isShow) {
            showWnd();
        }

        _m_bIsShow = true;

        // Each message starts scrolling from the origin.
        _resetPos();

        if(null != wnd && null != wnd.text) {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.text , _str);
            // Scroll distance is text width plus mask width, so the text fully leaves the mask;
            // e.g. 300 + 500 = 800 px at 200 px per second lasts 4 seconds, then _showNext runs.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGHorseRaceLampFadeTask(this , (wnd.text.preferredWidth + wnd.maskWidth) , wnd.perSecondPix , _showNext));
        }
    }

    /// <summary>
    /// 移动文本
    /// </summary>
    /// <param name="_moveValue"></param>
    public void moveText(float _moveValue) {
        if(null == wnd || null == wnd.text) {
            return;
        }

        // Larger values move the text further left.
        wnd.text.rectTransform.localPosition = new UnityEngine.Vector3(-_moveValue , 0f , 0f);
    }

    private void _resetPos() {
        if(null == wnd || null == wnd.text) {
            return;
        }

        wnd.text.rectTransform.localPosition = UnityEngine.Vector3.zero;
    }








    /// <summary>
    /// RaceLamp文本信息逐个渐显的效果
    /// </summary>
    protected class WCGHorseRaceLampFadeTask : GarvaFen._IALBaseMonoTask {
        public WCGHorseRaceLampFadeTask(_ATWCGGGUIWndBaseRaceLamp _horseRaceLamp , float _fadeLength , int _fadeSpeed , System.Action _onDone) {
            _m_fFadeLength = _fadeLength;
            // Duration is distance over speed, e.g. 800 / 200 = 4 seconds; speed must be positive.
            _m_fFadeTime = _m_fFadeLength / _fadeSpeed;
            // Real time is used, so the time scale does not affect the scroll.
            _m_fStartTime = UnityEngine.Time.realtimeSinceStartup;

            _m_wHorseRaceLampWnd = _horseRaceLamp;

            _m_dOnDone = _onDone;
        }

        public void deal() {
            float tPassTime = UnityEngine.Time.realtimeSinceStartup - _m_fStartTime;
            // Once the duration has passed, the done callback runs and the task stops re-queuing
            // itself.
            if(tPassTime >= _m_fFadeTime) {
                if(null != _m_dOnDone) {
                    _m_dOnDone();
                }
                return;
            }

            if(null != _m_wHorseRaceLampWnd) {
                // Offset grows linearly, e.g. after 2 of 4 seconds over 800 px the text is moved
                // 400 px.
                _m_wHorseRaceLampWnd.moveText(_m_fFadeLength * (tPassTime / _m_fFadeTime));
            }

            // Runs again next frame until finished.
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }

        /// <summary>
        /// 渐显的动画时间
        /// </summary>
        private float _m_fFadeTime;

        /// <summary>
        /// 动画开始时间
        /// </summary>
        private float _m_fStartTime;

        /// <summary>
        /// 动画播放回调
        /// </summary>
        private System.Action _m_dOnDone;

        /// <summary>
        /// 渐显的距离
        /// </summary>
        private float _m_fFadeLength;

        private _ATWCGGGUIWndBaseRaceLamp _m_wHorseRaceLampWnd;
    }

    private System.Collections.Generic.List<string> _m_lPendingShowInfoList; //等待显示的info信息列表
    private bool _m_bIsShow; //是否正在显示
}
