/*
 * Holds the single pending actor placement for a battle. selectActor stores the chosen actor,
 * level and team and prepares a half-transparent preview. refreshCreatePos projects a screen point
 * onto the ground and snaps it to a placeable cell, and confirmHero or confirmActor hands that
 * cell to WCGBattleInteract. clearSelect returns the preview to the actor cache.
 */
using UnityEngine;

public class WCGPutActor : WCGSingleton<WCGPutActor>
{
    private WCGActorRefObj _m_sActorRef;
    private WCGActorLevel _m_sActorLevel;
    private WCGBattleTeam _m_sTeam;
    private int _m_iCount;

    public void selectActor(WCGBattleTeam _team, WCGActorRefObj _actor, WCGActorLevel _actorLevel)
    {
        selectActor(_team, _actor, _actorLevel, 1);
    }

    public void selectActor(WCGBattleTeam _team, WCGActorRefObj _actor, WCGActorLevel _actorLevel, int _count)
    {
        _m_sTeam = _team;
        _m_sActorRef = _actor;
        _m_sActorLevel = _actorLevel;
        _m_iCount = _count;
        // An existing preview is reused and re-initialised rather than popping another, so
        // repeated selections hold one cached view.
        if (_m_sCreateView == null)
        {
            _m_sCreateView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_actor, _m_sActorLevel);
        }
        _m_sCreateView.Init(_m_sActorRef, _m_sActorLevel);
        _m_sCreateView.setAlpha(0.5f);
        _m_vCreatePoint = null;
        // Clearing the create point and resetting the last hit to (-100, -100) makes the next
        // refreshCreatePos compute a fresh cell. Until then, RefreshActor returns early.
        _m_vHitPos.set(-100, -100);

        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        RefreshActor();
    }

    private void RefreshActor()
    {
        if (_m_sCreateView == null || _m_vCreatePoint == null)
        {
            return;
        }
        _m_sCreateView.setPosition(_m_vCreatePoint);
        WCGActorRefObj _actorRef = _m_sActorRef;
        // Map height is divided by 100 before it goes to the area tips, so a height of 250 becomes
        // 2.5.
        WCGBuildingAreaTipMgr.instance.changeAreaTips(_actorRef, _m_vCreatePoint, (_m_sTeam.BattleMgr.Map.getPointHeight(_m_vCreatePoint) / 100f));
    }

    private DLMapPos _m_vCreatePoint;
    private WCGActorView _m_sCreateView;
    private DLMapPos _m_vHitPos = new DLMapPos();

    private DLMapPos calcInitScreenPos(Vector2 _pos)
    {
        Vector3 point = GetPos(_pos);
        int x = DLCommon.toInt(point.x);
        int y = DLCommon.toInt(point.z);
        // Returning null when the rounded cell matches the previous hit lets refreshCreatePos skip
        // work while the pointer stays in one cell.
        if (_m_vHitPos.equals(x,y))
        {
            return null;
        }
        _m_vHitPos.set(x, y);
        
        // When the dealer returns null, the raw rounded cell is used instead.
        DLMapPos createPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetPutAbleExpandEmptyPoint(_m_sTeam.BattleMgr.Map, x, y, _m_sActorRef.move_type, _m_sTeam.GroupObj.id, 8);//移动类型 使用
        if (createPos != null)
        {
            return createPos;
        }
        return new DLMapPos(x, y);
    }

    public void refreshCreatePos(Vector2 _uiPos)
    {
        DLMapPos createPos = calcInitScreenPos(_uiPos);
        if (createPos == null)
        {
            return;
        }
        _m_vCreatePoint = createPos;
        RefreshActor();
    }

    private Vector3 GetPos(Vector2 _screenPos)
    {
        Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_screenPos);
        Vector3 cameraDir = WCGCameraController.instance.controlCamera.transform.forward.normalized;
        Vector3 worldOriginPoint = ray.GetPoint(0);
        // Slides from the ray origin along the camera's forward direction down to height 0. With
        // an origin y of 10 and a forward y of -0.5, the scale is -20, so the point moves 20 units
        // forward and lands at y 0.
        return worldOriginPoint - (worldOriginPoint.y / cameraDir.y) * cameraDir;
    }

    public void confirmHero()
    {
        if (_m_sActorRef == null)
        {
            return;
        }
        WCGSingleton<WCGBattleInteract>.instance.PutHero(_m_vCreatePoint, _m_sActorRef.id, _m_sTeam);
    }

    public void confirmActor()
    {
        if (_m_sActorRef == null)
        {
            return;
        }
        WCGSingleton<WCGBattleInteract>.instance.PutActor(_m_vCreatePoint, _m_sActorRef, _m_sActorLevel, _m_sTeam, _m_iCount);
    }

    public void clearSelect()
    {
        if (_m_sCreateView != null)
        {
            _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_sCreateView);
        }
        _m_sCreateView = null;
        _m_sActorLevel = null;
        _m_sActorRef = null;
    }
}
