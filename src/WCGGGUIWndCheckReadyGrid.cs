/*
 * Holds the ready-check items for one camp. setPlayer creates one item per non-null player in the
 * camp and shows the grid; it does nothing while the grid already holds items, so repeated updates
 * do not duplicate players. checkReadyTipType reads those items to decide which tip explains a
 * failed ready check.
 */
using System;
using System.Collections.Generic;
using GarvaFen;


//==============================
/*Class: WCGGGUIWndCheckReadyGrid  

 * Desc: 双方选手确认准备情况容器
 * */
//==============================
public class WCGGGUIWndCheckReadyGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCheckReadyItem, WCGGGUIMonoCheckReadyGrid, WCGGGUIWndCheckReadyItem> {
    /// <summary>
    /// The items created by setPlayer; a non-empty list is what blocks refilling.
    /// </summary>
    private List<WCGGGUIWndCheckReadyItem> _m_lItemList;
    public WCGGGUIWndCheckReadyGrid(WCGGGUIMonoCheckReadyGrid _containerMono) : base(_containerMono) {
    }

    #region func-override
    protected override WCGGGUIWndCheckReadyItem _createItemWnd(WCGGGUIMonoCheckReadyItem _itemMono) {
        return new WCGGGUIWndCheckReadyItem(_itemMono);
    }
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        // Clearing only drops the references, which re-enables setPlayer; the item windows
        // themselves are handled by the container base.
        _m_lItemList.Clear();
    }

    protected override void _onDiscard() {
        _m_lItemList.Clear();
    }

    protected override void _onWndInitDone() {
        _m_lItemList = new List<WCGGGUIWndCheckReadyItem>();
    }
    #endregion

    #region func
    public void setPlayer(WCGMatchSearchCampInfo _campInfo) {
        // The grid fills only once until a reset clears the list.
        if(_campInfo == null || _m_lItemList.Count != 0) {
            return;
        }
        if(wnd != null) {
            // Switches the container's look between the player's own camp and the enemy camp.
            wnd.setCmapShow(_campInfo.IsSelfCamp);
        }
        for(int _index = 0; _index < _campInfo.PlayerInfoCount; _index++) {
            WCGMatchSearchPlayerInfo _playerInfo = _campInfo.getPlayerInfoWithIndex(_index);
            if(_playerInfo == null)
                continue;
            WCGGGUIWndCheckReadyItem _item = addItemWnd();
            // Each item is shown before its player is set.
            _item.showWnd();
            _item.setPlayer(_playerInfo, _campInfo.IsSelfCamp);
            _m_lItemList.Add(_item);
        }
        showWnd();

    }
    #endregion

    #region func-delegate
    /// <summary>
    /// Returns SELF as soon as any listed uid belongs to the local player, OTHER if only other
    /// players match, COMFIRM if nothing matches, and NONE if the grid was never initialized. For
    /// example, uids {A, B} where A is a teammate and B is the local player gives SELF. _uids must
    /// not be null.
    /// </summary>
    public EWCGCheckReadyFaildTipType checkReadyTipType(List<long> _uids) {
        if(_m_lItemList == null) {
            return EWCGCheckReadyFaildTipType.NONE;
        }
        bool _findEnemy = false;
        foreach(var _item in _m_lItemList) {
            if(_item == null || _item.PlayerInfo == null) {
                continue;
            }
            if(_uids.Contains(_item.PlayerInfo.PlayerUID)) {
                if(_item.PlayerInfo.IsSelf) {
                    return EWCGCheckReadyFaildTipType.SELF;
                } else {
                    _findEnemy = true;
                }
            }
        }
        if(_findEnemy) {
            return EWCGCheckReadyFaildTipType.OTHER;
        } else {
            return EWCGCheckReadyFaildTipType.COMFIRM;
        }
    }
    #endregion
}
