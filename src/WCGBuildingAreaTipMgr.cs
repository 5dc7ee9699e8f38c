/*
 * Shows a grid of placement tiles around an actor being positioned. InitAreaTips pops one pooled
 * tile view per cell over the footprint plus a one-cell border and records each tile's offset from
 * the centre. changeAreaTips moves the shared root to the target position and recolours every tile
 * from map checks at the centre plus its offset. clearAllAreaTips returns the views to the cache.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGBuildingAreaTipItem
{
    /// <summary>
    /// Offset of this tile from the centre cell, in map cells, fixed at creation.
    /// </summary>
    private int _m_iDeltaX;
    private int _m_iDeltaY;
    private WCGBuildingAreaView _m_viViewItem;

    public WCGBuildingAreaTipItem(int _deltaX, int _deltaY, WCGBuildingAreaView _item)
    {
        _m_iDeltaX = _deltaX;
        _m_iDeltaY = _deltaY;
        _m_viViewItem = _item;
    }

    /// <summary>
    /// 刷新颜色
    /// </summary>
    public void refreshColor(int _weight, EWCGMoveType _movetype, bool _is_ground_building, bool _ignoreCollide, EWCGActorType _type, WCGPointInfo _pointInfo)
    {
        if (null == _m_viViewItem)
        {
            return;
        }
        // With no point info both flags stay false. Otherwise buildings are tested with Buildable
        // and every other actor type with walkable, each at the centre position plus this tile's
        // offset; the team flag checks the same cell against the self team's group id.
        bool is_self_area_ok = false;
        if (null == _pointInfo)
        {
            
        }
        else if (_type == EWCGActorType.BUILDING)
        {
            is_self_area_ok = _AWCGGStageBattle.instance.BattleMgr.Map.Buildable(_pointInfo.height, _pointInfo.Pos.x + _m_iDeltaX, _pointInfo.Pos.z + _m_iDeltaY, _movetype, _is_ground_building);
        }
        else
        {
            is_self_area_ok = _AWCGGStageBattle.instance.BattleMgr.Map.walkable(_pointInfo.Pos.x + _m_iDeltaX, _pointInfo.Pos.z + _m_iDeltaY, _pointInfo.height, _weight, _movetype, _ignoreCollide);
        }

        bool is_team_area_ok = null == _pointInfo ? false : _AWCGGStageBattle.instance.BattleMgr.Map.InGroupArea(_pointInfo.Pos.x + _m_iDeltaX, _pointInfo.Pos.z + _m_iDeltaY, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id);
        _m_viViewItem.changeViewColor(is_self_area_ok, is_team_area_ok, _movetype);
    }

    /// <summary>
    /// 回收View
    /// </summary>
    public WCGBuildingAreaView discard()
    {
        // Only hands the view back; the manager pushes it into the cache.
        return _m_viViewItem;
    }
}

public class WCGBuildingAreaTipMgr
{
    private static WCGBuildingAreaTipMgr _g_instance = new WCGBuildingAreaTipMgr();

    public static WCGBuildingAreaTipMgr instance
    {
        get
        {
            // The field is initialised with the type, so this lazy branch runs only if it is ever
            // null.
            if (null == _g_instance)
            {
                _g_instance = new WCGBuildingAreaTipMgr();
            }
            return _g_instance;
        }
    }

    private List<WCGBuildingAreaTipItem> _m_lBuildingAreaView = new List<WCGBuildingAreaTipItem>();
    private WCGBuildingAreaTipGoCache _m_gcCache;
    private GameObject _m_sRootGo;
    private WCGBuildingAreaTipItem _m_tempTip;

    public WCGBuildingAreaTipMgr()
    {
        _m_gcCache = new WCGBuildingAreaTipGoCache();
        _m_gcCache.init(WCGGameCommonInfo.instance.obj.prefab_Go);
        _m_sRootGo = new GameObject();
        _m_sRootGo.name = "area_tip_root";
        Object.DontDestroyOnLoad(_m_sRootGo);
        _m_tempTip = null;
    }

    /// <summary>
    /// 清除所有的提示区域挂点
    /// </summary>
    public void clearAllAreaTips()
    {
        for (int i = 0; i < _m_lBuildingAreaView.Count; i++)
        {
            _m_gcCache.pushBackCacheItem(_m_lBuildingAreaView[i].discard());
        }
        _m_lBuildingAreaView.Clear();
    }

    /// <summary>
    /// 初始化提示区域挂架
    /// </summary>
    public void InitAreaTips(int _length, int _width, WCGActorView _ActorView)
    {
        // Previous tiles go back to the cache first, so repeated calls do not stack grids.
        clearAllAreaTips();
        int px;
        int py;
        // Covers the footprint plus a one-cell border: a 3 by 2 footprint gives 5 by 4, so 20
        // tiles.
        for (int i = 0; i < _width + 2; i++)
        {
            for (int j = 0; j < _length + 2; j++)
            {
                WCGBuildingAreaView _viInitView = _m_gcCache.popItem();
                if (null == _viInitView)
                {
                    // An empty pop breaks only the inner loop; the outer loop still tries the next
                    // value of i.
                    break;
                }
                // For width 3, -3/2 is -1 under integer division, so i = 0..4 gives px = -2..2.
                // For width 2, i = 0..3 gives px = -2..1.
                px = -_width / 2 + i - 1;
                py = -_length / 2 + j - 1;
                _viInitView.gameObject.SetActive(true);
                _viInitView.gameObject.transform.parent = _m_sRootGo.transform;
                _viInitView.gameObject.transform.localPosition = new Vector3(px, 0, py);
                WCGBuildingAreaTipItem _item = new WCGBuildingAreaTipItem(px, py, _viInitView);
                _m_lBuildingAreaView.Add(_item);
            }
        }
    }

    /// <summary>
    /// 刷新提示区域挂账的信息
    /// </summary>
    public void changeAreaTips(WCGActorRefObj _actorRef, DLMapPos _vec, float _y)
    {
        // Does nothing until InitAreaTips has created tiles.
        if (_m_lBuildingAreaView.Count == 0)
        {
            return;
        }

        _m_sRootGo.transform.position = _vec.ToVector3(_y);

        // Point info is fetched once for the centre and shared by every tile.
        WCGPointInfo pointInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(_vec);
        for (int i = 0; i < _m_lBuildingAreaView.Count; i++)
        {
            _m_tempTip = _m_lBuildingAreaView[i];
            if (_m_tempTip == null)
            {
                continue;
            }
            _m_tempTip.refreshColor(_actorRef.weight, _actorRef.move_type, _actorRef.is_ground_building, _actorRef.ignore_collide, _actorRef.actor_type, pointInfo);
        }
    }
}
