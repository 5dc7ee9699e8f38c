/// <summary>
/// Keeps one WCGGGUIWndOpponentResItem row per battle team of a camp, reusing existing rows in
/// order and trimming the extras. setItemsList looks each group id up through
/// _AWCGGStageBattle.instance.BattleMgr.GetTeam, skips ids with no team and rebinds rows from index
/// 0 upward. _m_lItemList tracks the rows made through the base container's addItemWnd. That list
/// is built in _onWndInitDone, so setItemsList needs init to have run.
/// </summary>
public class WCGGGUIWndOpponentResGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoOpponentResItem, WCGGGUIMonoOpponentResGrid, WCGGGUIWndOpponentResItem>
{
    public WCGGGUIWndOpponentResGrid(WCGGGUIMonoOpponentResGrid _containerMono) : base(_containerMono)
    {
    }

    private System.Collections.Generic.List<WCGGGUIWndOpponentResItem> _m_lItemList;
    public System.Collections.Generic.List<WCGGGUIWndOpponentResItem> ItemList
    {
        get { return _m_lItemList; }
    }

    protected override WCGGGUIWndOpponentResItem _createItemWnd(WCGGGUIMonoOpponentResItem _itemMono)
    {
        return new WCGGGUIWndOpponentResItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_lItemList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();
        _m_lItemList = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_lItemList = new System.Collections.Generic.List<WCGGGUIWndOpponentResItem>();
    }

    public void setItemsList(WCGCampObj _campObj)
    {
        // A null camp or group list leaves the current rows as they are, neither rebound nor
        // trimmed.
        if (null == _campObj || null == _campObj.group_list)
        {
            return;
        }

        WCGGGUIWndOpponentResItem wnd = null;
        WCGBattleTeam team = null;

        int i = 0;
        int shouldAddCount = 0;

        for (i = 0; i < _campObj.group_list.Count; i++)
        {
            team = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_campObj.group_list[i]);
            if (null == team)
            {
                continue;
            }

            // The next row to reuse is at the count of filled rows, so a skipped team leaves no
            // gap.
            if (shouldAddCount >= _m_lItemList.Count)
            {
                wnd = addItemWnd();
                if (null == wnd)
                {
                    // When the container yields no row, shouldAddCount is not advanced, so the
                    // next team tries the same slot.
                    continue;
                }
                _m_lItemList.Add(wnd);
            }
            else
            {
                wnd = _m_lItemList[shouldAddCount];
            }
            wnd.setOpponentRes(team);

            shouldAddCount++;
        }

        // Surplus rows are removed from the end so indices below shouldAddCount stay valid; e.g. 3
        // rows and 2 teams found removes only index 2.
        for (i = _m_lItemList.Count - 1; i >= shouldAddCount; i--)
        {
            removeItemWnd(_m_lItemList[i]);
            _m_lItemList.RemoveAt(i);
        }
    }
}
