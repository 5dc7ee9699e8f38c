/*
 * Shows a current/max pair on a slider sub-window, as label text and as a fill ratio. showScale
 * clamps the ratio to 0..1 and switches between two objects for "full" and "not full".
 * setSlideInfo treats a negative max as full and writes "max" as the label. Both methods cache the
 * last ratio in _m_fCurValue and touch the slider only when the ratio changes.
 */
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIWndCommonSliderInfo : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonSliderInfo>
{
    ///<summary>当前滑动条的指</summary>
    private float _m_fCurValue;

    public WCGGGUIWndCommonSliderInfo(WCGGGUIMonoCommonSliderInfo _wnd) : base(_wnd)
    {
    }

    //virtual method

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
        // -1 can never equal a ratio clamped by showScale, so the first call always draws the bar.
        _m_fCurValue = -1;
    }

    public void showScale(long _showCurValue, long _showMaxValue)
    {
        if (wnd == null)
            return;
        // A zero max would divide by zero, so the label and bar keep their previous values
        // instead.
        if (_showMaxValue == 0)
            return;
        // The cast comes before the division, so 3/4 gives 0.75 rather than integer 0.
        float tempCurValue = (float) _showCurValue/_showMaxValue;
        if (tempCurValue < 0)
            tempCurValue = 0;
        if (tempCurValue > 1)
            tempCurValue = 1;
        ALUGUICommon.setLabelTxt(wnd.txtValue, _showCurValue + "/" + _showMaxValue);
        // Skips the bar when the ratio is unchanged, such as 1/2 then 2/4; the label above still
        // shows the new values.
        if (tempCurValue == _m_fCurValue)
            return;
        _m_fCurValue = tempCurValue;

        ALUGUICommon.setSliderScale(wnd.sldValue, _m_fCurValue);
        ALUGUICommon.setGameObjEnable(wnd.goShowMaxNoTouch, _m_fCurValue < 1);
        ALUGUICommon.setGameObjEnable(wnd.goShowMaxTouch, _m_fCurValue == 1);
    }

    public void setSlideInfo(long _curValue, long _maxValue)
    {
        if (wnd == null)
            return;
        if (_maxValue == 0)
            return;
        // A negative max gives a ratio of 1. The ratio is not clamped here, so 5/4 gives 1.25 and
        // the label reads "5/4". The full and not-full objects are left unchanged.
        float tempCurValue = _maxValue < 0 ? 1 : (float) _curValue / _maxValue;
        string tempStr = tempCurValue == 1 ? "max" : _curValue.ToString() + "/" + _maxValue.ToString();
        ALUGUICommon.setLabelTxt(wnd.txtValue, tempStr);
        if (tempCurValue == _m_fCurValue)
            return;
        _m_fCurValue = tempCurValue;
        ALUGUICommon.setSliderScale(wnd.sldValue, _m_fCurValue);
    }
}
