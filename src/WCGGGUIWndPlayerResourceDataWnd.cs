/*
 * A resource panel for one team: setRef stores the team, ignoring null, and battleResourceRefresh
 * writes each listed resource's value into its label.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

class WCGGGUIWndPlayerResourceDataWnd : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerResourceDataWnd>
{
    private WCGBattleTeam _m_bTeam;

    public WCGGGUIWndPlayerResourceDataWnd(WCGGGUIMonoPlayerResourceDataWnd _wnd) : base(_wnd)
    { }

    protected override void _onDiscard()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onWndInitDone()
    { }

    public void setRef(WCGBattleTeam _team)
    {
        if (_team == null)
        {
            return;
        }

        _m_bTeam = _team;
    }

    public void battleResourceRefresh()
    {
        // Nothing is written before a team is bound.
        if (_m_bTeam == null || wnd.resourceDataList == null)
        {
            return;
        }

        foreach (ResourceAnalysisItemData _item in wnd.resourceDataList)
        {
            if (_item == null)
            {
                continue;
            }

            // The value is cast to long and divided by 100 with integer division, so 1299 shows as
            // 12.
            ALUGUICommon.setLabelTxt(_item.infoText, (long)_m_bTeam.ResourceMgr.GetValue(_item.type) / 100L);
        }
    }
}
