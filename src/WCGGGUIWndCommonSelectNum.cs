/*
 * Holds a number the player picks between 1 and a maximum. The add-one, less-one, max and min
 * buttons all write through the Num setter, which clamps the value and broadcasts
 * ON_SELECT_NUM_CHANGE. setSelectNumWnd must run first to give the range and the starting value.
 * Hold-to-repeat rests on a serial counter and the nested task: a long press queues a task holding
 * the current serial, and that task reruns its action every frame until the serial moves on or the
 * window is no longer shown.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.EventSystems;
/// <summary>
/// 选择增加减少数值界面
/// </summary>
public class WCGGGUIWndCommonSelectNum : _ATALBasicUISubWnd<WCGGGUIMonoCommonSelectNum>
{
    /// <summary>
    /// 是否使用长按
    /// </summary>
    private bool _m_bIsUseRepeat = false;

    /// <summary>
    /// 当前数值
    /// </summary>
    private int _m_iNum = 0;

    /// <summary>
    /// 最大数量
    /// </summary>
    public int _m_iMaxNum = 0;

    /// <summary>
    /// 流水号
    /// </summary>
    private long _m_lSerialize = 0;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonSelectNum(WCGGGUIMonoCommonSelectNum _wnd)
        : base(_wnd)
    {

    }

    /// <summary>
    /// Writing the value already held does nothing. Any other value is clamped into 1.._m_iMaxNum
    /// before it is stored and sent, so with a maximum of 5 and a current 3, assigning 7 stores 5
    /// and sends 5.
    /// </summary>
    public int Num
    {
        get
        {
            return _m_iNum;
        }
        set
        {
            if (_m_iNum != value)
            {
                _m_iNum = Mathf.Clamp(value, 1, _m_iMaxNum);
                WinMsg.SendMsg(WinMsgType.ON_SELECT_NUM_CHANGE, _m_iNum);
            }
        }
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// 重置界面
    /// </summary>
    protected override void _onReset()
    {
    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
    }

    /// <summary>
    /// 界面wnd对象初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnAddOne, _onClickAddOneButton);
        ALUGUICommon.combineBtnClick(wnd.btnMax, _onClickMaxButton);

        ALUGUICommon.combineBtnClick(wnd.btnLessOne, _onClickLessOneButton);
        ALUGUICommon.combineBtnClick(wnd.btnMin, _onClickMinButton);

        _m_bIsUseRepeat = false;
        if (_m_bIsUseRepeat)
        {
            ALUGUICommon.combineBtnLongPress(wnd.btnAddOne, _onLongPressAddOneButton);
            ALUGUICommon.combineBtnPress(wnd.btnAddOne, _onPressAddOneButton);

            ALUGUICommon.combineBtnLongPress(wnd.btnLessOne, _onLongPressLessOneButton);
            ALUGUICommon.combineBtnPress(wnd.btnLessOne, _onPressLessOneButton);
        }

        // Starts at zero and goes up on each long-press start and each release. A repeat task
        // keeps running only while its captured copy still equals this value.
        _m_lSerialize = 0;
    }

    /// <summary>
    /// 设置最大值
    /// </summary>
    /// <param name="_maxNum"> 设置最大值 </param>
    /// <param name="_curNum"> 当前值 </param>
    public void setSelectNumWnd(int _maxNum, int _curNum)
    {
        // These writes bypass Num, so nothing is clamped and no change message is sent; the label
        // is set directly instead.
        _m_iMaxNum = _maxNum;
        _m_iNum = _curNum;

        ALUGUICommon.setLabelTxt(wnd.txtAddNum, _m_iNum);
    }

    /// <summary>
    /// 点击增加按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    private void _onClickAddOneButton(GameObject _go)
    {
        // Already at the top, so stop before the setter. Otherwise ++Num reads Num, adds one and
        // assigns through the setter, so 3 becomes 4 and is broadcast.
        if( _m_iNum == _m_iMaxNum) {
            return;
        }

        ++Num;
    }

    /// <summary>
    ///  点击最大值按钮
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickMaxButton(GameObject _go)
    {
        Num = _m_iMaxNum;
    }

    /// <summary>
    /// 点击减少一次
    /// </summary>
    /// <param name="_go"> 按钮gameObject </param>
    private void _onClickLessOneButton(GameObject _go)
    {
        // 1 is the setter's floor, so stepping down from it is skipped; otherwise --Num goes
        // through the setter.
        if (_m_iNum == 1)
        {
            return;
        }

        --Num;
    }

    /// <summary>
    /// 点击最小值
    /// </summary>
    /// <param name="_go"> 按钮gameObject </param>
    private void _onClickMinButton(GameObject _go)
    {
        // The setter sends the message only when the number was not already 1.
        Num = 1;
    }

    /// <summary>
    /// 长按激活增加
    /// </summary>
    private void _onLongPressAddOneButton()
    {
        // Bumping the serial first stops any repeat task left from an earlier press; the new task
        // then captures the fresh value.
        ++_m_lSerialize;
        ALMonoTaskMgr.instance.addMonoTask(new WCGGGUIRepeatAddNumMonoTask(_m_lSerialize, this, () => { _onClickAddOneButton(null); })); ;
    }
    /// <summary>
    /// 长按完成
    /// </summary>
    /// <param name="_isDown"> 结束长按 </param>
    /// <param name="_pointerEventData"> 长按事件 </param>
    private void _onPressAddOneButton(bool _isDown, PointerEventData _pointerEventData)
    {
        // Only the release matters: bumping the serial there makes the running repeat task fail
        // its check on its next deal and stop.
        if (_isDown)
        {
            return;
        }

        ++_m_lSerialize;
    }

    /// <summary>
    /// 长按激活减少
    /// </summary>
    private void _onLongPressLessOneButton()
    {
        ++_m_lSerialize;
        ALMonoTaskMgr.instance.addMonoTask(new WCGGGUIRepeatAddNumMonoTask(_m_lSerialize, this, () => { _onClickLessOneButton(null); }));
    }
    /// <summary>
    /// 长按减少完成
    /// </summary>
    /// <param name="_isDown"> 结束长按 </param>
    /// <param name="_pointerEventData"> 长按事件 </param>
    private void _onPressLessOneButton(bool _isDown, PointerEventData _pointerEventData)
    {
        if (_isDown )
        {
            return;
        }

        ++_m_lSerialize;
    }

    /// <summary>
    /// 长按增加一次
    /// </summary>
    public class WCGGGUIRepeatAddNumMonoTask : _IALBaseMonoTask
    {
        private long serialize = 0;
        private WCGGGUIWndCommonSelectNum selectNumWnd = null;
        private System.Action repeatAction = null;

        public WCGGGUIRepeatAddNumMonoTask(long _serialize, WCGGGUIWndCommonSelectNum _selectNumWnd, System.Action _repeatAction)
        {
            serialize = _serialize;
            selectNumWnd = _selectNumWnd;
            repeatAction = _repeatAction;
        }

        /// <summary>
        /// Ends without rescheduling when the window is gone or hidden, or when the serial no
        /// longer matches. Otherwise it runs the action and queues itself for the next frame, so
        /// there is one step per frame for as long as the press lasts.
        /// </summary>
        public void deal()
        {
            if (selectNumWnd == null ||
                false == selectNumWnd.isShow
                )
            {
                return;
            }

            if (serialize != selectNumWnd._m_lSerialize)
            {
                return;
            }

            if (null != repeatAction)
            {
                repeatAction();
            }
            
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

}
