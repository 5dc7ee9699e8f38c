/*
 * Grid of face buttons for the emote picker. `refreshWidnow` makes the item list match the race's
 * face list: it reuses existing items by index, adds items where the list is short and removes
 * extras from the end. Clicking an item sends a send-face battle operation and asks the battle
 * window to close the picker.
 */
using UnityEngine;

public class WCGGGUIWndFaceSelectGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonSelectButton, WCGGGUIMonoCommonSelectButtonGrid, WCGGGUIWndFaceISelectButton>
{
    public System.Collections.Generic.List<WCGGGUIWndFaceISelectButton> _m_lItemGroupList;

    public WCGGGUIWndFaceSelectGrid(WCGGGUIMonoCommonSelectButtonGrid _containerMono) : base(_containerMono)
    {
    }
    protected override WCGGGUIWndFaceISelectButton _createItemWnd(WCGGGUIMonoCommonSelectButton _itemMono)
    {
        return new WCGGGUIWndFaceISelectButton(_itemMono) as WCGGGUIWndFaceISelectButton;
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
    }
    protected override void _onWndInitDone() 
    {
        if (null == wnd) return;
        // Created only once the mono exists; `refreshWidnow` relies on it being non-null.
        _m_lItemGroupList = new System.Collections.Generic.List<WCGGGUIWndFaceISelectButton>();
    }

    public void refreshWidnow(WCGRaceRefObj _raceObj)
    {
        if (null == _raceObj || null == _raceObj.face_list) return;
        WCGGGUIWndFaceISelectButton tmpSelectWnd = null;
        WCGFaceInBattleRefObj tmpFaceObj = null;
        for (int i = 0; i < _raceObj.face_list.Count; ++i)
        {
            tmpFaceObj = _raceObj.face_list[i];
            // Example: with 3 items and 5 faces, items 3 and 4 are added. A later refresh with 2
            // faces removes items 4, 3 and 2.
            if (i >= _m_lItemGroupList.Count)
            {
                tmpSelectWnd = addItemWnd();
                if (null == tmpSelectWnd) continue;
                _m_lItemGroupList.Add(tmpSelectWnd);
                // The click handler is attached only when an item is created, so reused items are
                // never subscribed twice.
                tmpSelectWnd.onClickSelectButton += _onClickSelectButton;
            }
            else
            {
                tmpSelectWnd = _m_lItemGroupList[i];
            }
            tmpSelectWnd.setItem(tmpFaceObj);
        }
        // Walks from the last index down so removing an item does not shift the indices still to
        // be visited.
        for (int i = _m_lItemGroupList.Count - 1; i >= _raceObj.face_list.Count; --i)
        {
            tmpSelectWnd = _m_lItemGroupList[i];
            removeItemWnd(tmpSelectWnd);
            _m_lItemGroupList.Remove(tmpSelectWnd);
        }
    }

    private void _onClickSelectButton(WCGFaceInBattleRefObj _faceRef)
    {
        if (null == _faceRef) return;
        // The operation carries the battle's operation serial and the face id.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_010_035_SendFace(
            _AWCGGStageBattle.instance.BattleMgr.GetOperationSerialize(),
            _faceRef.face_id));
        WCGGGUIWndBattle.instance.autoCloseFactWindow();
    }
}
