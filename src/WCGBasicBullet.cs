/*
 * Runs a battle projectile on two sides: logic steps on a millisecond timeline in map units, and a
 * view side moves a scene object that carries pooled effects. CreateBullet finds the config row
 * and lets the subclass picked by bullet_type build the logic state. It then queues
 * dealCreateBulletView, which calls the subclass's _beforeCreateBullet to fix the view start
 * point, creates the root object and attaches effects from the cache or by async load. Subclasses
 * decide the end in CheckEnd and move the view in TickFrame, while New and Delete pair reference
 * counts on caster and target. toBulletInfo and fromBulletInfo turn the shared fields plus the
 * subclass's byte buffer into a protocol message and back.
 */
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;
using GarvaFen;
using ZALSALIO.p010_BattleOp;

public abstract class WCGBasicBullet
{
    /// <summary>
    /// 子弹对象
    /// </summary>
    protected GameObject _m_gBulletRootObj = null;
    /// <summary>
    /// 子弹引用
    /// </summary>
    protected WCGBulletRefObj _m_sBulletRef = null;
    /// <summary>
    /// 子弹发出者
    /// </summary>
    protected WCGActorLogic _m_sCaster = null;
    /// <summary>
    /// 打击目标
    /// </summary>
    protected _AWCGAIBasicTarInfo _m_sTarget = null;
    /// <summary>
    /// 起点位置
    /// </summary>
    protected DLMapPos _m_vBeginPos = DLMapPos.createZero;
    /// <summary>
    /// 起点时间
    /// </summary>
    protected long _m_lBeginTime = 0;

    /// <summary>
    /// 子弹是否显示
    /// </summary>
    protected bool _m_bVisiable = true;

    /// <summary>
    /// View-space start point, set by each subclass's _beforeCreateBullet from the caster's view
    /// position plus its bullet source offset; the view motion in TickFrame starts from here.
    /// </summary>
    protected Vector3 _m_vViewBeginPos;
    /// <summary>
    /// View-space end point; only the direction subclass fills it in its _beforeCreateBullet.
    /// </summary>
    protected Vector3 _m_vViewEndPos;

    

    /// <summary>
    /// Map cell info for the bullet's current and previous cell; the bullet counts as visible if
    /// either cell is seeAble.
    /// </summary>
    protected WCGPointInfo _m_piBulletPosInfo;
    protected WCGPointInfo _m_piBulletPrePosInfo;
    /// <summary>
    /// Cell coordinates that the rounded position is compared with in every setBulletPos overload;
    /// a match skips the map lookup and the visibility update.
    /// </summary>
    protected DLMapPos _m_vBulletCurMapPos = new DLMapPos();

    /// <summary>
    /// Pairs an effect's config row with its live pooled instance, so the effect can be reparented,
    /// shown or hidden by layer, and returned to the cache under the config's sfx_index.
    /// </summary>
    public class WCGBulletSfxInfo
    {
        public WCGSfxRefObj sfxRef;
        public WCGSfxMono sfxGo;

        public WCGBulletSfxInfo(WCGSfxRefObj _ref, WCGSfxMono _go)
        {
            sfxRef = _ref;
            sfxGo = _go;
        }

        /// <summary>
        /// Snaps the effect onto the parent with zero local position and rotation, so it follows
        /// the root's movement and facing; a missing parent or instance leaves it untouched.
        /// </summary>
        public void setParent(Transform _parent)
        {
            if (null == _parent || null == sfxGo || null == sfxGo.transform)
            {
                return;
            }
            sfxGo.transform.SetParent(_parent);
            sfxGo.transform.localPosition = Vector3.zero;
            sfxGo.transform.localEulerAngles = Vector3.zero;
        }

        /// <summary>
        /// Visibility is switched by moving the effect between the unit layer and the ignore layer
        /// rather than by deactivating the object.
        /// </summary>
        public void setVisable(bool _visable)
        {
            if (_visable)
            {
                sfxGo.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
            }
            else
            {
                sfxGo.setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
            }
        }

        /// <summary>
        /// Returns the instance to the battle's effect cache keyed by sfx_index and drops the
        /// reference, so a second call does nothing.
        /// </summary>
        public void discard()
        {
            if (null == sfxGo)
            {
                return;
            }
            _AWCGGStageBattle.instance.BattleMgr.SfxMgr.AddToCache(sfxRef.sfx_index, sfxGo);
            sfxGo = null;
        }
    }
    
    /// <summary>
    /// Effects currently attached to the root; addSfx fills it and relaseAllSfx empties it.
    /// </summary>
    protected List<WCGBulletSfxInfo> _m_srSfxRef = new List<WCGBulletSfxInfo>();

    protected WCGBasicBullet()
    {
        
    }
    
    /// <summary>
    /// 目标
    /// </summary>
    public _AWCGAIBasicTarInfo targetInfo
    {
        get { return _m_sTarget; }
    }

    /// <summary>
    /// 子弹引用ide
    /// </summary>
    public WCGBulletRefObj bulletRef
    {
        get { return _m_sBulletRef; }
    }

    /// <summary>
    /// 生成
    /// </summary>
    public void New()
    {
        // Raises the caster's reference count and, when the target is an actor, the target's as
        // well; Delete lowers both, so the counts stay balanced only when the two calls are
        // paired. Each effect already in the list then plays its audio at the root's position;
        // effects still loading asynchronously are not in the list yet and play no sound here.
        _m_sCaster.AddReference();
        if (_m_sTarget.tarInstance != null)
        {
            _m_sTarget.tarInstance.AddReference();
        }
        if (null == _m_srSfxRef)
        {
            return;
        }
        for (int i = 0; i < _m_srSfxRef.Count; ++i)
        {
            WCGPlayAudioMonoTask.dealAction(_m_srSfxRef[i].sfxRef.audio_id, null, _m_gBulletRootObj.transform.position);
        }
    }

    /// <summary>
    /// 删除子弹
    /// </summary>
    public void Delete()
    {
        // Undoes the reference counts taken in New, then releases the root object and sends every
        // effect back to the cache.
        _m_sCaster.DelReference();
        if (_m_sTarget.tarInstance != null)
        {
            _m_sTarget.tarInstance.DelReference();
        }
        ALCommon.releaseGameObj(_m_gBulletRootObj);
        // Clearing the root lets effect loads still pending see that the bullet is gone and return
        // their instances straight to the cache.
        _m_gBulletRootObj = null;
        relaseAllSfx();
    }

    public void relaseAllSfx()
    {
        for (int i = 0; i < _m_srSfxRef.Count; ++i)
        {
            _m_srSfxRef[i].discard();
        }
        _m_srSfxRef.Clear();
    }

    /// <summary>
    /// 设置子弹位置
    /// </summary>
    /// <param name="_pos"></param>
    /// <param name="_lookAtPos"></param>
    public void setBulletPos(Vector3 _pos, Vector3 _lookAtPos)
    {
        // Places the root and turns it toward _lookAtPos, then rounds x and z to a map cell.
        // Unless that cell matches _m_vBulletCurMapPos, the cell info is read again and visibility
        // is updated.
        if (null == _m_gBulletRootObj || null == _m_gBulletRootObj.transform) {  return; }
        _m_gBulletRootObj.transform.position = _pos;
        _m_gBulletRootObj.transform.LookAt(_lookAtPos);

        int x = DLCommon.toInt(_pos.x);
        int z = DLCommon.toInt(_pos.z);
        if (x == _m_vBulletCurMapPos.x && z == _m_vBulletCurMapPos.z)
        {
            return;
        }
        _m_piBulletPrePosInfo = _m_piBulletPosInfo;
        _m_piBulletPosInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(x, z);
        // && binds tighter than ||, so this reads (current cell seeAble) or (previous cell
        // seeAble); either one keeps the effects on the unit layer.
        if (_m_piBulletPosInfo != null && _m_piBulletPosInfo.seeAble || _m_piBulletPrePosInfo != null && _m_piBulletPrePosInfo.seeAble)
        {
            setVisable(true);
        }
        else
        {
            setVisable(false);
        }
    }


    /// <summary>
    /// 设置子弹位置方向
    /// </summary>
    /// <param name="_pos"></param>
    public void setBulletPosAndRotation(Vector3 _pos)
    {
        // Same as setBulletPos but leaves the rotation unchanged; the parabola bullet uses it when
        // the position did not move, so no facing can be derived.
        if (null == _m_gBulletRootObj || null == _m_gBulletRootObj.transform) { return; }
        _m_gBulletRootObj.transform.position = _pos;

        int x = DLCommon.toInt(_pos.x);
        int z = DLCommon.toInt(_pos.z);
        if (x == _m_vBulletCurMapPos.x && z == _m_vBulletCurMapPos.z)
        {
            return;
        }
        _m_piBulletPrePosInfo = _m_piBulletPosInfo;
        _m_piBulletPosInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(x, z);
        if (_m_piBulletPosInfo != null && _m_piBulletPosInfo.seeAble || _m_piBulletPrePosInfo != null && _m_piBulletPrePosInfo.seeAble)
        {
            setVisable(true);
        }
        else
        {
            setVisable(false);
        }
    }

    /// <summary>
    /// Takes an explicit rotation; the parabola bullet passes one that faces along its motion since
    /// the last frame.
    /// </summary>
    public void setBulletPosAndRotation(Vector3 _pos, Quaternion _rotation)
    {
        if (null == _m_gBulletRootObj || null == _m_gBulletRootObj.transform) { return; }
        _m_gBulletRootObj.transform.position = _pos;
        _m_gBulletRootObj.transform.rotation = _rotation;

        int x = DLCommon.toInt(_pos.x);
        int z = DLCommon.toInt(_pos.z);
        if (x == _m_vBulletCurMapPos.x && z == _m_vBulletCurMapPos.z)
        {
            return;
        }
        _m_piBulletPrePosInfo = _m_piBulletPosInfo;
        _m_piBulletPosInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(x, z);
        if (_m_piBulletPosInfo != null && _m_piBulletPosInfo.seeAble || _m_piBulletPrePosInfo != null && _m_piBulletPrePosInfo.seeAble)
        {
            setVisable(true);
        }
        else
        {
            setVisable(false);
        }
    }

    /// <summary>
    /// 设置子弹可视
    /// </summary>
    /// <param name="_visable"></param>
    public void setVisable(bool _visable)
    {
        // The early return skips relayering every effect when nothing changed, since the
        // setBulletPos family calls this on every cell change.
        if (_m_bVisiable == _visable)
        {
            return;
        }
        _m_bVisiable = _visable;
        for (int i = 0; i < _m_srSfxRef.Count; ++i)
        {
            _m_srSfxRef[i].setVisable(_m_bVisiable);
        }
    }

    public void addSfx(WCGSfxRefObj _sfxRef, WCGSfxMono _sfxGo)
    {
        // A null instance is ignored. The effect is enabled, attached to the root and given the
        // bullet's current visibility before it is stored, so effects that arrive late from an
        // async load match the bullet's state.
        if (null == _sfxGo)
        {
            return;
        }
        _sfxGo.setEnable();
        WCGBulletSfxInfo sResult = new WCGBulletSfxInfo(_sfxRef, _sfxGo);
        sResult.setParent(_m_gBulletRootObj.transform);
        sResult.setVisable(_m_bVisiable);
        _m_srSfxRef.Add(sResult);
    }

    /// <summary>
    /// 生成子弹
    /// </summary>
    /// <param name="_bulletId"></param>
    /// <param name="_caster"></param>
    /// <param name="_target"></param>
    /// <param name="_timeline"></param>
    /// <returns></returns>
    public static WCGBasicBullet CreateBullet(long _bulletId, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        // Looks up the config row by id; an unknown id returns null without creating anything.
        WCGBulletRefObj sBulletRef = WCGSingleton<WCGRefCoreMgr>.instance.bulletMap.getRef(_bulletId);
        if (sBulletRef == null)
        {
            return null;
        }
        return CreateBullet(sBulletRef, _caster, _target, _timeline);
    }

    /// <summary>
    /// 生成子弹
    /// </summary>
    /// <param name="_bulletRef"></param>
    /// <param name="_caster"></param>
    /// <param name="_target"></param>
    /// <param name="_timeline"></param>
    /// <returns></returns>
    public static WCGBasicBullet CreateBullet(WCGBulletRefObj _bulletRef, WCGActorLogic _caster, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        // Dispatches on bullet_type to a subclass factory; a null config or any other type returns
        // null. The view is queued through WCGCommonActionMonoTask rather than built here, so the
        // returned bullet has no root object until that action runs, and TickFrame does nothing
        // before then.
        WCGBasicBullet sResult = null;

        if (_bulletRef == null)
        {
            return null;
        }

        //线性子弹
        if (_bulletRef.bullet_type == EWCGBulletType.LINE)
        {
            sResult = WCGLineBullet.CreateLineBullet(_bulletRef, _caster, _target, _timeline);
        }
        //抛物线子弹
        else if (_bulletRef.bullet_type == EWCGBulletType.PARABOLA)
        {
            sResult = WCGParabolaBullet.CreateParabolaBullet(_bulletRef, _caster, _target, _timeline);
        }
        //方向子弹
        else if (_bulletRef.bullet_type == EWCGBulletType.DIRECTION)
        {
            sResult = WCGDirectionBullet.CreateDirectionBullet(_bulletRef, _caster, _target, _timeline);
        }


        if (sResult == null)
        {
            return null;
        }

        WCGCommonActionMonoTask.dealAction(sResult.dealCreateBulletView);

        return sResult;
    }

    /// <summary>
    /// 处理创建子弹的表现
    /// </summary>
    public void dealCreateBulletView()
    {
        // _beforeCreateBullet must come first because the root's first placement below reads
        // _m_vViewBeginPos.
        _beforeCreateBullet();
        if (_m_sBulletRef == null)
        {
            return;
        }

        _m_gBulletRootObj = new GameObject();
        // The root starts at the view start point facing the target's view position; this also
        // sets the visibility for the first cell.
        setBulletPos(_m_vViewBeginPos, _m_sTarget.tarViewPos);
        _m_gBulletRootObj.name = "bullet";

        WCGSfxRefObj sSfxRef = null;
        WCGSfxMono sSfxGo = null;
        //展现
        for (int i = 0; i < _m_sBulletRef.sfx_id.Count; ++i)
        {
            sSfxRef = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_m_sBulletRef.sfx_id[i]);
            if (sSfxRef == null)
            {
                continue;
            }
            // A cached instance is attached at once; otherwise a load is started and its callback
            // attaches the instance later.
            sSfxGo = _m_sCaster.BelongTeam.BattleMgr.SfxMgr.popCacheGo(sSfxRef);
            if (null != sSfxGo)
            {
                addSfx(sSfxRef, sSfxGo);
            }
            else
            {
                // sSfxRef is declared outside the loop, so each callback captures its own copy
                // here and attaches the config it was loaded for, not the last one in the loop.
                WCGSfxRefObj sLoadSfxRef = sSfxRef;
                _m_sCaster.BelongTeam.BattleMgr.SfxMgr.tryLoadCacheGo(sLoadSfxRef,
                    (WCGSfxMono _go) =>
                    {
                        if (null == _go)
                        {
                            return;
                        }
                        // If Delete has cleared the root while loading, the loaded instance goes
                        // straight back to the cache and is not attached.
                        if (null == _m_gBulletRootObj)
                        {
                            _AWCGGStageBattle.instance.BattleMgr.SfxMgr.AddToCache(sLoadSfxRef.sfx_index, _go);
                            
                            return;
                        }
                        addSfx(sLoadSfxRef, _go);
                    }
                    );
            }
        }
    }

    /// <summary>
    /// Subclasses set _m_vViewBeginPos and any other view data here; it is called on the view side
    /// before the root object exists.
    /// </summary>
    protected abstract void _beforeCreateBullet();

    /// <summary>
    /// Advances the logic state to _timeLine and returns true once the bullet has finished, after
    /// it has fired its effects.
    /// </summary>
    public abstract bool CheckEnd(long _timeLine);

    /// <summary>
    /// Moves the view for a frame time on the same millisecond scale as the timeline; every shown
    /// subclass returns early until the root exists.
    /// </summary>
    public abstract void TickFrame(double _frameTime);

    /// <summary>
    /// 效果发动
    /// </summary>
    protected void _triggerEffect(_AWCGAIBasicTarInfo _tarInfo, long _timeline)
    {
        // Fires the config's active effects on the target and its position effects at the target's
        // map position, each list with its own delay times counted from _timeline.
        EffectCommand.dealEffectList(_m_sCaster, _tarInfo, _m_sBulletRef.active_effect_list, _m_sBulletRef.active_effect_delay_time, _timeline);
        PosEffectCommand.dealEffectList(_m_sCaster, _tarInfo.tarPos, _m_sBulletRef.active_pos_effect_list, _m_sBulletRef.active_pos_effect_delay_time, _timeline);
    }

    protected void _dealEndSfx()
    {
        // Without a root there is nothing to place the hit effect on. The hit effect plays at the
        // root's position only while the bullet is visible, then the travel effects are released;
        // the root itself stays until Delete.
        if (_m_gBulletRootObj == null)
        {
            return;
        }
        if (_m_bVisiable)
        {
            WCGSfxRefObj sSfxRef = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(_m_sBulletRef.hit_sfx_id);
            if (sSfxRef != null)
            {
                _AWCGGStageBattle.instance.BattleMgr.SfxMgr.PlayTimerSfx(_m_gBulletRootObj.transform.position, sSfxRef);
            }
        }
        relaseAllSfx();
    }

    public ZALSALIO_010_002_Iner_Bullet toBulletInfo()
    {
        // Writes the shared state (config id, caster sid, target, logic start position and time)
        // and then the subclass's own bytes from toByteBuff, which fromBulletInfo reads back
        // through fromByteBuff.
        ZALSALIO_010_002_Iner_Bullet sResult = new ZALSALIO_010_002_Iner_Bullet();
        sResult.setBulletId(_m_sBulletRef.id);
        sResult.setCasterSid(_m_sCaster.Sid);
        sResult.setTargetInfo(_m_sTarget.toTarInfo());
        sResult.setBeginPos(WCGBattleCommon.toMapPos(_m_vBeginPos));
        sResult.setBeginTime(_m_lBeginTime);
        sResult.setBulletBuff(toByteBuff());
        return sResult;
    }

    public static WCGBasicBullet fromBulletInfo(WCGBattleMgr _mgr, ZALSALIO_010_002_Iner_Bullet _info)
    {
        // An unknown config id logs an error and returns null. The subclass comes from the
        // config's bullet_type, caster and target are resolved through _mgr, and fromByteBuff
        // restores the subclass state; no view is created and no reference counts are taken here.
        WCGBulletRefObj sBulletRef = WCGSingleton<WCGRefCoreMgr>.instance.bulletMap.getRef(_info.getBulletId());
        if (sBulletRef == null)
        {
            UnityEngine.Debug.LogError("Can not find bullet: " + _info.getBulletId());
            return null;
        }
        WCGBasicBullet sResult = null;
        if (sBulletRef.bullet_type == EWCGBulletType.LINE)
        {
            sResult = new WCGLineBullet();
        }
        else if (sBulletRef.bullet_type == EWCGBulletType.PARABOLA)
        {
            sResult = new WCGParabolaBullet();
        }
        else if (sBulletRef.bullet_type == EWCGBulletType.DIRECTION)
        {
            sResult = new WCGDirectionBullet();
        }
        sResult._m_sBulletRef = sBulletRef;
        sResult._m_sCaster = _mgr.GetActor(_info.getCasterSid());
        sResult._m_sTarget = _AWCGAIBasicTarInfo.readTarInfo(_mgr, _info.getTargetInfo());
        sResult._m_sBulletRef = sBulletRef;
        sResult._m_vBeginPos = new DLMapPos(_info.getBeginPos().getX(), _info.getBeginPos().getZ());
        sResult._m_lBeginTime = _info.getBeginTime();
        sResult.fromByteBuff(_info.getBulletBuff());
        return sResult;
    }
    

    /// <summary>
    /// Each subclass's fromByteBuff must read exactly what its toByteBuff writes, in the same
    /// order.
    /// </summary>
    protected abstract byte[] toByteBuff();
    protected abstract void fromByteBuff(byte[] _buff);

    /// <summary>
    /// 计算当前可变的偏移量
    /// </summary>
    /// <returns></returns>
    protected Vector3 calcCurrentBulletOffset()
    {
        // Offset from the caster's view position where the bullet leaves; it is zero when the
        // caster, its view or its config is missing, so a removed caster still gives a usable
        // start point.
        if (_m_sCaster == null || _m_sCaster.ActorView == null || _m_sCaster.ActorRef == null)
        {
            return Vector3.zero;
        }
        return _m_sCaster.ActorView.getBulletSrcOffset();
    }

    /// <summary>
    /// 计算当前可变的偏移量
    /// </summary>
    /// <returns></returns>
    protected Vector3 calcCurrentHitOffset()
    {
        // Offset on the target's body where the bullet aims; it is zero for targets with no actor
        // instance, such as position-only targets.
        if (_m_sTarget == null || _m_sTarget.tarInstance == null || _m_sTarget.tarInstance.ActorView == null || _m_sTarget.tarInstance.ActorRef == null)
        {
            return Vector3.zero;
        }
        return _m_sTarget.tarInstance.ActorView.getBulletTargetOffset();
    }
}
