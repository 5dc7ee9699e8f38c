/*
 * Keeps one lineup row for each other human teammate in a grid, and reuses row windows across
 * refreshes. refreshTeamLineupInfo filters the incoming members through _isValid, refreshes or
 * creates rows by index, and then removes surplus rows from the end. refreshByTeamMemberInfo later
 * updates only the rows whose stored member UID matches. The row list is created in _onWndInitDone
 * and cleared in _onDiscard, so both refresh methods need the window initialised first.
 */
using System.Collections.Generic;

public class WCGGGUIWndCommonLineupInfoGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonLineupInfoGridItem, WCGGGUIMonoCommonLineupInfoGrid, WCGGGUIWndCommonLineupInfoGridItem>
{
    /// <summary>
    /// Rows in display order: index i holds the row for the i-th valid member of the latest
    /// refresh.
    /// </summary>
    private List<WCGGGUIWndCommonLineupInfoGridItem> _m_lItemList;

    public WCGGGUIWndCommonLineupInfoGrid(WCGGGUIMonoCommonLineupInfoGrid _containerMono) : base(_containerMono) { }

    protected override WCGGGUIWndCommonLineupInfoGridItem _createItemWnd(WCGGGUIMonoCommonLineupInfoGridItem _itemMono)
    {
        return new WCGGGUIWndCommonLineupInfoGridItem(_itemMono);
    }
    protected override void _onDiscard()
    {
        _m_lItemList = null;
    }

    protected override void _onHideWnd() { }

    protected override void _onReset() { }

    protected override void _onShowWnd() { }

    protected override void _onWndInitDone()
    {
        _m_lItemList = new List<WCGGGUIWndCommonLineupInfoGridItem>();
    }

    /// <summary>
    /// Rejects null entries, the local player's own entry (matched by UID against the player
    /// manager), AI members, members with no lineup, and members whose actor and hero lists are
    /// both empty.
    /// </summary>
    private bool _isValid(WCGTeamMemberInfo _teamInfo)
    {
        if (_teamInfo == null || _teamInfo.UID == WCGSingleton <WCGPlayerMgr >.instance.playerInfo.UID || _teamInfo.IsAI
            || _teamInfo.LineUpInfo == null || (_teamInfo.LineUpInfo.ActorList.Count==0&& _teamInfo.LineUpInfo.HeroList.Count==0))
        {
            return false;
        }

        return true;
    }

    public void refreshTeamLineupInfo(List<WCGTeamMemberInfo> _itemList)
    {
        if (_itemList == null)
        {
            return;
        }

        // Example: members [self, AI, A, B] become [A, B], so rows 0 and 1 are reused or created.
        List<WCGTeamMemberInfo> tmpItemList = new List<WCGTeamMemberInfo>();

        for (int i = 0; i < _itemList.Count; ++i) {
            if (_isValid(_itemList[i])) {
                tmpItemList.Add(_itemList[i]);
            }
        }

        WCGTeamMemberInfo _info;
        WCGGGUIWndCommonLineupInfoGridItem _infoWnd;
        for (int i = 0; i < tmpItemList.Count; ++i)
        {
            _info = tmpItemList[i];
            if (_info == null)
            {
                continue;
            }

            // Indices past the current row count get a new row from the base container; if
            // creation fails, that member is skipped.
            if (i >= _m_lItemList.Count)
            {
                _infoWnd = addItemWnd();
                if (_infoWnd == null)
                {
                    continue;
                }
                _m_lItemList.Add(_infoWnd);
            }
            else
            {
                _infoWnd = _m_lItemList[i];
            }
            _infoWnd.refreshLineupInfoItem(_info);
        }

        // Walks backwards so that removal does not shift the rows still to be checked; with 4 rows
        // and 2 valid members, row 3 is removed and then row 2.
        for (int i = _m_lItemList.Count - 1; i >= tmpItemList.Count; --i)
        {
            _infoWnd = _m_lItemList[i];
            removeItemWnd(_infoWnd);
            _m_lItemList.Remove(_infoWnd);
        }
    }

    public void refreshByTeamMemberInfo(WCGTeamMemberInfo _info)
    {
        {
            WCGGGUIWndCommonLineupInfoGridItem _infoWnd;
            for (int j = 0; j < this._m_lItemList.Count; j++)
            {
                _infoWnd = this._m_lItemList[j];
                if (_infoWnd == null)
                {
                    continue;
                }

                // A member can match more than one row, and each matching row is refreshed.
                if (_infoWnd.teamMemberInfo.UID == _info.UID)
                {
                    _infoWnd.refreshLineupInfoItem(_info);
                }
            }
        }
    }
}
