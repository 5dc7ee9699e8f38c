/// <summary>
/// 拖动界面时时间轴的轨迹界面
/// </summary>
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndTimeLineTipItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoTimeLineTipUI>
{
    public WCGGGUIWndTimeLineTipItem(WCGGGUIMonoTimeLineTipUI _wnd) : base(_wnd)
    {
    }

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
        if (null == wnd)
        {
            return;
        }

        setScale(1.0f);
    }

    public void setTimelineValue(WCGActorLogic _Logic)
    {
        if (null == wnd || _Logic == null)
        {
            return;
        }
        // The line root is scaled by the actor reference's blood length on X and blood width on Y.
        ALUGUICommon.setUIObjScale(wnd.lineRootGo,new Vector2(_Logic.ActorRef.blood_length,_Logic.ActorRef.blood_widgth));
    }

    public void refresh(float _process)
    {
        if (null == wnd)
        {
            return;
        }
        // Progress is inverted so the line shrinks as progress grows: 0.3 gives 0.7. Progress
        // above 1 would go negative and is clamped to 0.
        _process = 1- _process;
        if (_process < 0)
        {
            _process = 0;
        }
        ALUGUICommon.setSliderTransScale(wnd.lineSlider, _process);
    }

    public void setScale(float _scale = 1.0f)
    {
        if (wnd == null)
        {
            return;
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }
}
