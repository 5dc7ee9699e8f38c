/*
 * Grid of battle record items backed by the battle record manager singleton. setItemsList fetches
 * the manager, sets the item count to its record count and shows the empty tip when there are no
 * records.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleRecordGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoBattleRecordItem, WCGGGUIMonoBattleRecordGrid,WCGGGUIWndBattleRecordItem>
{
    private WCGBattleRecordMgr recordMgr;

    public WCGGGUIWndBattleRecordGrid(WCGGGUIMonoBattleRecordGrid _containerMono) : base(_containerMono)
    {

    }

    protected override WCGGGUIWndBattleRecordItem _createItemWnd(WCGGGUIMonoBattleRecordItem _itemMono)
    {
        return new WCGGGUIWndBattleRecordItem(_itemMono);
    }

    /// <summary>
    /// Relies on recordMgr being set by setItemsList; indices at or past the record count get a
    /// null record.
    /// </summary>
    protected override void _refreshItemwnd(WCGGGUIWndBattleRecordItem _itemWnd, int _itemIdx)
    {
        if (_itemIdx >= recordMgr.recordCount)
        {
            _itemWnd.setBattleRecordItem(null);
            return;
        }

        _itemWnd.setBattleRecordItem(recordMgr.getRecordByIndex(_itemIdx));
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
        // Once dropped here, setItemsList must run again before items refresh.
        recordMgr = null;
    }

    protected override void _onWndInitDone()
    {
    }


    public void setItemsList()
    {
        recordMgr = WCGSingleton<WCGBattleRecordMgr>.instance;
        setItemCount(recordMgr.recordCount);
        ALUGUICommon.setGameObjEnable(wnd.goNoRecordTip, recordMgr.recordCount == 0);
    }
}
