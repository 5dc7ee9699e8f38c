/*
 * Shows battle emote faces, with one face slot for each player group, split between the player's
 * own camp and the enemy camps. On init, each non-null mono in each prefab list becomes a slot.
 * Group ids are then handed to slots in order: the own group first, then allied groups that have a
 * player; for the enemy camp, every team outside the own alliance that has a player. Ids beyond
 * the slot count are dropped, and unused slots keep group id 0. `addNewFace` finds the slot by
 * group id, restarts it and places a copy of the loaded face in it.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleFace : _ATALBasicUIWnd<WCGGGUIMonoBattleFace>
{
    private static WCGGGUIWndBattleFace _g_instance = new WCGGGUIWndBattleFace();
    public static WCGGGUIWndBattleFace instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndBattleFace(); } return _g_instance; } }

    /// <summary>
    /// Slot at index i holds the i-th assigned group id, with the own camp listed first.
    /// </summary>
    private System.Collections.Generic.List<WCGGGUIWndBattleFaceItem> _m_lSeflCampFaceWndList = new System.Collections.Generic.List<WCGGGUIWndBattleFaceItem>();
    private System.Collections.Generic.List<WCGGGUIWndBattleFaceItem> _m_lEnemyCampFaceWndList = new System.Collections.Generic.List<WCGGGUIWndBattleFaceItem>();

    protected WCGGGUIWndBattleFace()
        :base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoBattleFace.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoBattleFace.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() 
    {
    }

    protected override void _onHideWnd() 
    {
    }

    protected override void _onReset() 
    {
        // 重置wnd对象
        if (null != _m_lSeflCampFaceWndList)
        {
            // After reset both lists are empty, so no slot can be found until `_onWndInitDone`
            // builds them again.
            WCGGGUIWndBattleFaceItem tmpWnd = null;
            for (int i = 0; i < _m_lSeflCampFaceWndList.Count; ++i)
            {
                tmpWnd = _m_lSeflCampFaceWndList[i];
                if (null == tmpWnd) continue;
                tmpWnd.resetWnd();
            }
            _m_lSeflCampFaceWndList.Clear();
        }
        if (null != _m_lEnemyCampFaceWndList)
        {
            WCGGGUIWndBattleFaceItem tmpWnd = null;
            for (int i = 0; i < _m_lEnemyCampFaceWndList.Count; ++i)
            {
                tmpWnd = _m_lEnemyCampFaceWndList[i];
                if (null == tmpWnd) continue;
                tmpWnd.resetWnd();
            }
            _m_lEnemyCampFaceWndList.Clear();
        }
    }
    protected override void _onDiscard() 
    {
        // 释放wnd对象
        if (null != _m_lSeflCampFaceWndList)
        {
            WCGGGUIWndBattleFaceItem tmpWnd = null;
            for (int i = 0; i < _m_lSeflCampFaceWndList.Count; ++i)
            {
                tmpWnd = _m_lSeflCampFaceWndList[i];
                if (null == tmpWnd) continue;
                tmpWnd.discard();
            }
            _m_lSeflCampFaceWndList.Clear();
            // Set to null after discard; `_onWndInitDone` creates fresh lists.
            _m_lSeflCampFaceWndList = null;
        }
       
        // 释放wnd对象
        if (null != _m_lEnemyCampFaceWndList)
        {
            WCGGGUIWndBattleFaceItem tmpWnd = null;
            for (int i = 0; i < _m_lEnemyCampFaceWndList.Count; ++i)
            {
                tmpWnd = _m_lEnemyCampFaceWndList[i];
                if (null == tmpWnd) continue;
                tmpWnd.discard();
            }
            _m_lEnemyCampFaceWndList.Clear();
            _m_lEnemyCampFaceWndList = null;
        }
    }
    protected override void _onWndInitDone() 
    {
        if (null == wnd) return;
        // A new list replaces any earlier one, so a second init does not append to old slots.
        _m_lSeflCampFaceWndList = new System.Collections.Generic.List<WCGGGUIWndBattleFaceItem>();
        WCGGGUIMonoBattleFaceItem tmpMono = null;
        WCGGGUIWndBattleFaceItem tmpWnd = null;
        // Read before the null check on the self camp list because the enemy section also uses
        // this team's group.
        WCGBattleTeam tmpTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (null != wnd.monoSelfCampFaceList)
        {
            for (int i = 0; i < wnd.monoSelfCampFaceList.Count; ++i)
            {
                tmpMono = wnd.monoSelfCampFaceList[i];
                if (null == tmpMono) continue;
                tmpWnd = new WCGGGUIWndBattleFaceItem(tmpMono);
                tmpWnd.hideWnd();
                _m_lSeflCampFaceWndList.Add(new WCGGGUIWndBattleFaceItem(tmpMono));
            }

            // Example: own group 3, with friend list [3, 5, 7] where 7 has no player, gives ids
            // [3, 5]. With four slots, slots 0 and 1 get 3 and 5, and slots 2 and 3 keep 0.
            System.Collections.Generic.List<int> tmpListGroupId = new System.Collections.Generic.List<int>();
            tmpListGroupId.Add(tmpTeam.GroupObj.id);

            // 添加自身阵营中的友方玩家
            int tmpFriendId;
            WCGMapGroupObj tmpGroupObj = tmpTeam.GroupObj;
            for (int i = 0; i < tmpGroupObj.friend.Count; ++i)
            {
                tmpFriendId = tmpGroupObj.friend[i];
                // The own id was already added first, so it is skipped here to avoid a duplicate.
                if (tmpFriendId == tmpGroupObj.id) continue;
                // An entry in the friend list must also pass `isFriend`; entries that fail are
                // dropped.
                if (!tmpGroupObj.isFriend(tmpFriendId)) continue;
                if (_AWCGGStageBattle.instance.BattleMgr.BattleInfo.GetPlayer(tmpFriendId) == null) continue;
                tmpListGroupId.Add(tmpFriendId);
            }
            for (int i = 0; i < tmpListGroupId.Count; ++i)
            {
                // Extra groups get no slot, and a face later sent for one of them logs an error in
                // `addNewFace`.
                if (i >= _m_lSeflCampFaceWndList.Count) break;
                _m_lSeflCampFaceWndList[i].setFaceGroup(tmpListGroupId[i]);
            }
        }

        _m_lEnemyCampFaceWndList = new System.Collections.Generic.List<WCGGGUIWndBattleFaceItem>();
        if (null != wnd.monoEnemyCampFaceList)
        {
            for (int i = 0; i < wnd.monoEnemyCampFaceList.Count; ++i)
            {
                tmpMono = wnd.monoEnemyCampFaceList[i];
                if (null == tmpMono) continue;
                tmpWnd = new WCGGGUIWndBattleFaceItem(tmpMono);
                tmpWnd.hideWnd();
                _m_lEnemyCampFaceWndList.Add(new WCGGGUIWndBattleFaceItem(tmpMono));
            }

            System.Collections.Generic.List<int> tmpListGroupId = new System.Collections.Generic.List<int>();
            // 添加本方非己联盟
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.Count; ++i)
            {
                // `BattleMgr` is indexed as a list of teams; null entries are skipped.
                WCGBattleTeam tmpOtherTeam = _AWCGGStageBattle.instance.BattleMgr[i];
                if (null == tmpOtherTeam) continue;
                // Teams allied with the own group are left out of the enemy slots.
                if (tmpTeam.GroupObj.isFriend(tmpOtherTeam.GroupObj.id)) continue;
                // 只显示是玩家的队伍
                if (_AWCGGStageBattle.instance.BattleMgr.BattleInfo.GetPlayer(tmpOtherTeam.GroupObj) == null) continue;
                tmpListGroupId.Add(tmpOtherTeam.GroupObj.id);
            }

            for (int i = 0; i < tmpListGroupId.Count; ++i)
            {
                if (i >= _m_lEnemyCampFaceWndList.Count) break;
                _m_lEnemyCampFaceWndList[i].setFaceGroup(tmpListGroupId[i]);
            }
        }
    }

    /// <summary>
    /// Searches the own camp before the enemy camp and returns the first slot with a matching group
    /// id, or null when none matches.
    /// </summary>
    private WCGGGUIWndBattleFaceItem _getGroupFaceWnd(int _groupId)
    {
        WCGGGUIWndBattleFaceItem tmpWnd = null;
        for (int i = 0; i < _m_lSeflCampFaceWndList.Count; ++i)
        {
            tmpWnd = _m_lSeflCampFaceWndList[i];
            if (null == tmpWnd) continue;
            if (tmpWnd.groupId == _groupId)
            {
                return tmpWnd;
            }
        }
        for (int i = 0; i < _m_lEnemyCampFaceWndList.Count; ++i)
        {
            tmpWnd = _m_lEnemyCampFaceWndList[i];
            if (null == tmpWnd) continue;
            if (tmpWnd.groupId == _groupId)
            {
                return tmpWnd;
            }
        }
        return null;
    }

    /// <summary>
    /// 添加新表情
    /// </summary>
    /// <param name="_groupId"></param>
    /// <param name="_faceId"></param>
    /// <param name="_faceLoadInfo"></param>
    public void addNewFace(int _groupId, long _faceId, WCGGBattleAddFaceLoadInfo _faceLoadInfo)
    {
        // A face whose asset failed to load is done with no object to copy.
        if (null == _faceLoadInfo.goFace)
        {
            return;
        }
        // An unknown group logs an error and the face is dropped.
        WCGGGUIWndBattleFaceItem tmpGroupWnd = _getGroupFaceWnd(_groupId);
        if (null == tmpGroupWnd)
        {
            Debug.LogError("找不到groupId: " + _groupId + "对应的子窗口！");
            return;
        }
        // Hiding a shown slot first runs its hide handler, which releases the current face, so the
        // new face replaces the old one instead of stacking on it.
        if (tmpGroupWnd.isShow)
        {
            tmpGroupWnd.hideWnd();
        }
        tmpGroupWnd.showWnd();
        // The loaded asset is copied; the slot owns the copy and releases it in `clearFaceObj`.
        GameObject tmpFaceObj = GameObject.Instantiate(_faceLoadInfo.goFace) as GameObject;
        tmpGroupWnd.setFaceObj(tmpFaceObj);
    }
}
