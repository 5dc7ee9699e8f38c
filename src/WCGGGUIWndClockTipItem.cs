/*
 * A sub-window for a clock tip that shows progress as a fill image and a rotating pointer.
 * setClickTipItem asks the mono for the node of a relation type and keeps that node's fill image
 * and pointer. refresh then drives both from one progress value. Before a node is found, and after
 * reset or discard, refresh changes nothing.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 时钟提示界面
/// </summary>
public class WCGGGUIWndClockTipItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoClockTipUI>
{
    private Image _m_iFillImg;
    private RectTransform _m_rtPointVec;
 
    public WCGGGUIWndClockTipItem(WCGGGUIMonoClockTipUI _wnd) : base(_wnd)
    {
        _m_iFillImg = null;
        _m_rtPointVec = null;
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
    }

 
    protected override void _onReset()
    {
        _m_iFillImg = null;
        _m_rtPointVec = null;
    }

    protected override void _onDiscard()
    {
        _m_iFillImg = null;
        _m_rtPointVec = null;
    }


    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        setScale(1.0f);
    }

    public void refresh(float _process)
    {
        if (null == wnd)
        {
            return;
        }
        if (null != _m_iFillImg)
        {
            ALUGUICommon.setSliderScale(_m_iFillImg, _process);
        }
        if (null != _m_rtPointVec)
        {
            // Progress becomes a rotation about Z of -360 times the value: 0.25 gives -90 degrees,
            // and 1 gives a full turn.
            _m_rtPointVec.localEulerAngles = Vector3.back*(360*_process);
        }
    }


    public void setClickTipItem(EWCGRelationType _relation)
    {
        if (null == wnd)
        {
            return;
        }

        // The mono chooses the node. A null result clears both references, so later refreshes do
        // nothing.
        var relationNode = wnd.setRelation(_relation);
        if (relationNode == null)
        {
            _m_iFillImg = null;
            _m_rtPointVec = null;
        }
        else
        {
            _m_iFillImg = relationNode.fillObj;
            _m_rtPointVec = relationNode.pointVec;
        }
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
