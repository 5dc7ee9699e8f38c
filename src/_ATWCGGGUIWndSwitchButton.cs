/*
 * Generic left/right switch sub-window that keeps an index between 0 and _m_iMaxIndex and wraps
 * around when stepping past either end. After each change it calls the virtual setSelectContent so
 * subclasses can redraw for the new index.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// selct index.
/// </summary>
public class _ATWCGGGUIWndSwitchButton<T> : _AWCCGGGUIBasicSubWnd<T> where T: WCGGGUIMonoSwitchButton {
    private	int		_m_iIndex;
    /// <summary>
    /// Normally set together with the index through setSelectNumWnd.
    /// </summary>
    public	int		_m_iMaxIndex;

    //===============================================================================
    //  public function
    //===============================================================================
    public _ATWCGGGUIWndSwitchButton( T _wnd ): base( _wnd ) {}

    public int index {
        get { return _m_iIndex; }
        set {
            // The comparison uses the unclamped value, so with max 3 and index 3, setting 5 still
            // clamps to 3 and redraws.
            if( _m_iIndex != value ) {
                _m_iIndex = Mathf.Clamp( value, 0, _m_iMaxIndex );
                setSelectContent();
            }
        }
    }

    //===============================================================================
    //  override function - private
    //===============================================================================
    protected override void _onShowWnd() {}
    protected override void _onHideWnd() {}
    protected override void _onReset() {}
    protected override void _onDiscard() {}

    // 初始化完成触发.
    protected override void _onWndInitDone() {
        if( null == wnd ) {
            return;
        }

        // 添加按钮点击监听.
        ALUGUICommon.combineBtnClick( wnd.btnLeft, _onClickLeftButton );
        ALUGUICommon.combineBtnClick( wnd.btnRight, _onClickRightButton );
    }

    //===============================================================================
    //  protected function
    //===============================================================================
    public void setSelectNumWnd( int _maxIndex, int _curIndex ) {
        _m_iMaxIndex = _maxIndex;
        // Stored as given, without clamping, so callers must pass a current index within
        // 0.._maxIndex.
        _m_iIndex = _curIndex;

        setSelectContent();
    }

    //===============================================================================
    //  private function
    //===============================================================================
    private void _onClickLeftButton( GameObject _go ) {
        // Stepping left from 0 wraps to the maximum; with max 2, repeated left clicks go 0, 2, 1,
        // 0.
        if( _m_iIndex == 0 ) _m_iIndex = _m_iMaxIndex;
        else --_m_iIndex;

        setSelectContent();
    }

    private void _onClickRightButton( GameObject _go ) {
        // Stepping right from the maximum wraps back to 0.
        if( _m_iIndex == _m_iMaxIndex ) _m_iIndex = 0;
        else ++_m_iIndex;

        setSelectContent();
    }

    //===============================================================================
    //  virtual
    //===============================================================================
    public virtual void setSelectContent() {}
}
