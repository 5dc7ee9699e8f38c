/*
 * Sub-window showing a team's battle statistics. `setRef` stores the team. `battleDataRefresh`
 * writes, for each configured entry, the value that the team's data analysis manager reports for
 * that entry's type into the entry's label.
 */
using UnityEngine;
using GarvaFen;

class WCGGGUIWndPlayerBattleDataWnd : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerBattleDataWnd>
{
    private WCGBattleTeam _m_bTeam;

    public WCGGGUIWndPlayerBattleDataWnd(WCGGGUIMonoPlayerBattleDataWnd _wnd) : base(_wnd)
    {

    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
    }

    public void setRef(WCGBattleTeam _team)
    {
        // A null team is ignored, so any previously set team is kept.
        if (_team == null)
        {
            return;
        }

        _m_bTeam = _team;
    }

    public void battleDataRefresh()
    {
        // Nothing is written until a team is set, or while the window is hidden.
        if (_m_bTeam == null || !isShow)
        {
            return;
        }

        PlayerDataItem _item = null;
        for (int i = 0; i < wnd.playerDataList.Count; i++)
        {
            _item = wnd.playerDataList[i];
            if (_item == null)
            {
                // Null entries in the layout list are skipped.
                continue;
            }

            ALUGUICommon.setLabelTxt(_item.itemInfoText, _m_bTeam.DataAnalysisMgr.getPlayerDataWithType(_item.type));
        }
    }
}
