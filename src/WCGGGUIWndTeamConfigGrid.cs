/*
 * List of team configuration presets. When the grid finishes initializing, it clears itself and
 * creates one item per non-null entry of the reference manager's teamConfigList. Each item gets
 * its entry and a click handler that forwards the entry's id to the card atlas window.
 * _createItemWnd records every item it creates so _onDiscard can discard them.
 */
using System.Collections.Generic;

using UnityEngine;

//==============================
/*Class: WCGGGUIWndTeamConfigGrid  

 * Desc: 卡组方案列表容器
 * */
//==============================
public class WCGGGUIWndTeamConfigGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoTeamConfigItem, WCGGGUIMonoTeamConfigGrid, WCGGGUIWndTeamConfigItem> {
    private List<WCGGGUIWndTeamConfigItem> _m_lTeamConfigItemList;
    public WCGGGUIWndTeamConfigGrid(WCGGGUIMonoTeamConfigGrid _containerMono)
        : base(_containerMono) { }

    protected override WCGGGUIWndTeamConfigItem _createItemWnd(WCGGGUIMonoTeamConfigItem _itemMono) {
        WCGGGUIWndTeamConfigItem _result = new WCGGGUIWndTeamConfigItem(_itemMono);
        if(_result != null) {
            // Every item created is kept here so _onDiscard can discard it.
            _m_lTeamConfigItemList.Add(_result);
        }
        return _result;
    }

   #region func-override
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }
    protected override void _onDiscard() {
        if(_m_lTeamConfigItemList != null) {
            WCGGGUIWndTeamConfigItem _eachTeamConfigItem;
            for (int _index = 0; _index < _m_lTeamConfigItemList.Count; _index++) {
                _eachTeamConfigItem = _m_lTeamConfigItemList[_index];
                if(_eachTeamConfigItem == null)
                    continue;
                _eachTeamConfigItem.discard();
            }
            _m_lTeamConfigItemList.Clear();
            _m_lTeamConfigItemList = null;
        }
    } 
    protected override void _onWndInitDone() {
        _m_lTeamConfigItemList = new List<WCGGGUIWndTeamConfigItem>();
        // Items are created as soon as the list exists; creating them earlier would fail because
        // _createItemWnd adds to this list.
        initAllItem();
    }
    #endregion

    #region func
    public void initAllItem() {
        // 清空item
        clearAll();

        // add list
        WCGTeamConfigRefObj _eachTeamConfig;
        WCGGGUIWndTeamConfigItem _itemWnd;
        for(int _index = 0; _index < WCGSingleton<WCGRefCoreMgr>.instance.teamConfigList.Count; _index++) {
            _eachTeamConfig = WCGSingleton<WCGRefCoreMgr>.instance.teamConfigList[_index];
            if(_eachTeamConfig == null)
                continue;
            _itemWnd = addItemWnd();
            if(_itemWnd != null) {
                _itemWnd.setItem(_eachTeamConfig);
                // Handlers are added with +=, so an item window that receives this call more than
                // once forwards each click once per handler.
                _itemWnd.clickDelegate += onItemClick;
            }
        }
    }
    #endregion

    #region func-delegate
    /// <summary>
    /// Null entries are ignored; otherwise the clicked entry's id is forwarded to the card atlas
    /// window.
    /// </summary>
    void onItemClick(WCGTeamConfigRefObj _teamConfigRef) {
        if(_teamConfigRef == null) {
            return;
        }
        WCGGGUIWndCardAtlas.instance.onTeamConfigBtnClick(_teamConfigRef.id);
    }
    #endregion
}
