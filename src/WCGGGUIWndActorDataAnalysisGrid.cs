/*
 * Builds a grid of collapsible per-team unit statistics: for each team it adds one summary row and
 * then one row per actor battle record, and links them so the summary row's show/hide button
 * toggles the rows under it. subWndItemInit is called once per team after _onWndInitDone has
 * created the group list. Each call adds rows through the base container's addItemWnd and
 * subscribes _clickShowHideBtn to the summary row. The ActorAnalysisData groups are the only link
 * from a click back to its rows, and reset and discard empty that list.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndActorDataAnalysisGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonActorAnalysisItem, WCGGGUIMonoActorDataAnalysisGrid, WCGGGUIWndCommonActorAnalysisItem>
{
    /// <summary>
    /// One group per team that has a DataAnalysisMgr, searched by _clickShowHideBtn; created only
    /// in _onWndInitDone, so subWndItemInit depends on init having run.
    /// </summary>
    private List<ActorAnalysisData> _m_dActorAnalysisDateList;
    /// <summary>
    /// Reused for the summary row and then for each actor row, so after subWndItemInit it refers to
    /// the last row added.
    /// </summary>
    private WCGGGUIWndCommonActorAnalysisItem _m_wTempWndItem = null;

    public WCGGGUIWndActorDataAnalysisGrid(WCGGGUIMonoActorDataAnalysisGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndCommonActorAnalysisItem _createItemWnd(WCGGGUIMonoCommonActorAnalysisItem _itemMono)
    {
        return new WCGGGUIWndCommonActorAnalysisItem(_itemMono);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (null != _m_dActorAnalysisDateList )
        {
            _m_dActorAnalysisDateList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_dActorAnalysisDateList)
        {
            _m_dActorAnalysisDateList.Clear();
        }
        _m_dActorAnalysisDateList = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_dActorAnalysisDateList = new List<ActorAnalysisData>();
    }

    /// <summary>
    /// Rows are appended in order, so each team's actor rows follow its summary row. The colour
    /// index is clamped to the last entry, so with three colours a team at index 5 uses index 2.
    /// </summary>
    public void subWndItemInit(WCGBattleTeam _team, int _index)
    {
        if (null == _team)
        {
            return;
        }
        _m_wTempWndItem = addItemWnd();
        if (null == _m_wTempWndItem)
        {
            return;
        }
        _m_wTempWndItem.setRefInfoSum(_team);
        if (wnd != null && null != wnd._m_cColorList)
        {
            Color color = wnd._m_cColorList[Mathf.Min(_index, wnd._m_cColorList.Count - 1)];
            _m_wTempWndItem.setColor(color);
        }
        // Subscribed before the DataAnalysisMgr check, so a team without a manager still gets a
        // button, but no group is recorded and clicks on it toggle nothing.
        _m_wTempWndItem.ClickShowHideBtn += _clickShowHideBtn;
        if (null == _team.DataAnalysisMgr)
        {
            return;
        }
        // The group is registered before its children, so an early return in the loop keeps the
        // rows added so far in the group but skips the setVisible call below.
        ActorAnalysisData contentData = new ActorAnalysisData(_m_wTempWndItem);
        _m_dActorAnalysisDateList.Add(contentData);
        List<WCGBattleDataAnalysisMgr.ActorBattleData> actorList =_team.DataAnalysisMgr.ActorBattelDataList;
        if (null == actorList)
        {
            return;
        }
        for (int i = 0; i < actorList.Count; i++)
        {
            if (null == actorList[i])
            {
                return;
            }
            _m_wTempWndItem = addItemWnd();
            if (null == _m_wTempWndItem)
            {
                return;
            }
            _m_wTempWndItem.setRefInfoItem(actorList[i]);
            contentData.addItem(_m_wTempWndItem);
        }
        // Actor rows start collapsed; only the summary row is visible until its button is clicked.
        contentData.setVisible(false);
    }

    /// <summary>
    /// Every group whose ParentNodeItem is the clicked row is shown or hidden; the two branches
    /// differ only in the value passed to setVisible.
    /// </summary>
    private void _clickShowHideBtn(bool _isShow, WCGGGUIWndCommonActorAnalysisItem _item)
    {
        if (null == _m_dActorAnalysisDateList)
        {
            return;
        }
        if (_isShow)
        {
            for (int i = 0; i < _m_dActorAnalysisDateList.Count; i++)
            {
                if (_m_dActorAnalysisDateList[i].ParentNodeItem == _item)
                {
                    _m_dActorAnalysisDateList[i].setVisible(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < _m_dActorAnalysisDateList.Count; i++)
            {
                if (_m_dActorAnalysisDateList[i].ParentNodeItem == _item)
                {
                    _m_dActorAnalysisDateList[i].setVisible(false);
                }
            }
        }
    }

    /// <summary>
    /// Pairs one summary row with its actor rows; setVisible changes only the children, never the
    /// summary row.
    /// </summary>
    public class ActorAnalysisData
    {
        private WCGGGUIWndCommonActorAnalysisItem _m_wHeroAnalysisItem;
        private List<WCGGGUIWndCommonActorAnalysisItem> _m_ｗActorAnalysisChidItemList;

        public ActorAnalysisData(WCGGGUIWndCommonActorAnalysisItem _item)
        {
            _m_wHeroAnalysisItem = _item;
            _m_ｗActorAnalysisChidItemList = new List<WCGGGUIWndCommonActorAnalysisItem>();
        }

        public WCGGGUIWndCommonActorAnalysisItem ParentNodeItem
        {
            get
            {
                return _m_wHeroAnalysisItem;
            }
        }

        public void setVisible(bool _isShow)
        {
            if (null == _m_ｗActorAnalysisChidItemList)
            {
                return;
            }
            if (_isShow)
            {
                for (int i = 0; i < _m_ｗActorAnalysisChidItemList.Count; i++)
                {
                    _m_ｗActorAnalysisChidItemList[i].showWnd();
                }
            }
            else
            {
                for (int i = 0; i < _m_ｗActorAnalysisChidItemList.Count; i++)
                {
                    _m_ｗActorAnalysisChidItemList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// Null rows are dropped here, so setVisible can call each entry without checks.
        /// </summary>
        public void addItem(WCGGGUIWndCommonActorAnalysisItem _item)
        {
            if (null==_item || null==_m_ｗActorAnalysisChidItemList)
            {
                return;
            }
            _m_ｗActorAnalysisChidItemList.Add(_item);
        }
    }
}
