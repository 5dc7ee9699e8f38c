/*
 * Holds one tower score slot with a held flag, a waiting flag and an object shown only when held.
 * SetData sets held and clears waiting, and SetWaitToAdd reserves the slot. CanAdd is true only
 * while neither flag is set.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSummonStoneTowerScoreItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSummonStoneTowerScoreItem>
{
    bool _m_isHold = false;
    bool _m_isWaitHold = false;
    public WCGGGUIWndSummonStoneTowerScoreItem(WCGGGUIMonoSummonStoneTowerScoreItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        _m_isHold = false;
        _m_isWaitHold = false;
    }

    public void SetData(bool _hold)
    {
        if (wnd == null)
        {
            return;
        }
        _m_isHold = _hold;
        _m_isWaitHold = false;
        ALUGUICommon.setGameObjEnable(wnd.goHoldShow, _hold);
    }

    public void BeginAddScore( Action _showDone=null)
    {
        if (wnd == null)
        {
            return;
        }
        // The slot is marked held and the callback runs right away within the same call.
        SetData(true);
        if (_showDone!=null)
        {
            _showDone();
        }
    }

    public bool CanAdd()
    {
        return (!_m_isHold) && (!_m_isWaitHold);
    }

    public void SetWaitToAdd()
    {
        _m_isWaitHold = true;
        _m_isHold = false;
    }

    public RectTransform GetRecttrans()
    {
        if (wnd == null)
        {
            return null;
        }
        return wnd.transForParticleEndPos;
    }
}
