/*
 * Handles aiming a hero skill. SelectSkill stores the hero and takes a range tag plus a
 * shape-specific indicator from pools built in the constructor. It also starts a per-frame task
 * that keeps both tags on the hero. Aim input moves a tracked world target, and ConfirmUse sends
 * the team, the hero and the rounded target x/z to battle interaction. The operation serial is
 * bumped on every select and clear, so a refresh task from an earlier selection stops at its next
 * run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGUseHeroSkill : WCGSingleton<WCGUseHeroSkill>
{
    private int _m_iOpSerialize;

    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGHeroSkill _m_hsHeroSkill;
    private ActorSkillObj _m_asActorSkill;
    private Vector3 _m_vTrackingWorldPos;
    private _AWCGBasicRangeTagMono _m_sRangeTag;
    private _AWCGBasicRangeTagMono _m_sTrackTag;

    private WCGRangeTagCache _m_cRangeTagCache;
    private Dictionary<EWCGEffectRangeType, WCGRangeTagCache> _m_cSkillIndicatorCacheMap;

    /// <summary>
    /// Builds one pool for the shared range tag from the team skill prefab, and one pool per range
    /// type from the indicator list. Null entries are skipped. A repeated range type is logged, and
    /// only its first entry is kept.
    /// </summary>
    public WCGUseHeroSkill()
    {
        // With no common info the indicator map stays null. getSkillIndicatorCache handles that by
        // returning null, so no indicator is shown.
        if (null == WCGGameCommonInfo.instance.obj) return;

        if (null != WCGGameCommonInfo.instance.obj.team_skill_prefab)
        {
            _m_cRangeTagCache = new WCGRangeTagCache(EWCGEffectRangeType.NONE);
            _m_cRangeTagCache.init(WCGGameCommonInfo.instance.obj.team_skill_prefab);
        }

        _m_cSkillIndicatorCacheMap = new Dictionary<EWCGEffectRangeType, WCGRangeTagCache>();

        if (null != WCGGameCommonInfo.instance.obj.skill_indicator_list)
        {
            WCGMonoSkillIndicator mso;
            WCGRangeTagCache tempCache;
            for (int i = 0; i < WCGGameCommonInfo.instance.obj.skill_indicator_list.Count; ++i)
            {
                mso = WCGGameCommonInfo.instance.obj.skill_indicator_list[i];
                if (null == mso) continue;
                if (_m_cSkillIndicatorCacheMap.ContainsKey(mso.rangeType))
                {
                    Debug.LogError("Multi range type: " + mso.rangeType);
                    continue;
                }
                tempCache = new WCGRangeTagCache(mso.rangeType);
                tempCache.init(mso.tagMono);
                _m_cSkillIndicatorCacheMap.Add(mso.rangeType, tempCache);
            }
        }
    }

    public int OpSerialize { get { return _m_iOpSerialize; } }

    public WCGHeroSkill HeroSkill { get { return _m_hsHeroSkill; } }

    public void cancelUseSkill(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        // Cancels only when the request is for the hero currently being aimed.
        if (_heroInfo != _m_hiHeroInfo) return;
        cancelCastSkill();
    }

    #region -------- 选择英雄 ---------
    public void SelectSkill(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, bool _showOp, Vector2 _screenPos)
    {
        // Clearing first returns the previous selection's tags to their pools and bumps the
        // serial, which ends its refresh task.
        _clearSelect();
        if (null == _heroInfo || null == _heroInfo.actorLogic) return;

        _m_hiHeroInfo = _heroInfo;
        _m_hsHeroSkill = _heroInfo.heroSkill;
        _m_asActorSkill = _heroInfo.actorSkill;
        _m_vTrackingWorldPos = _heroInfo.actorLogic.ViewPos;

        // The hero fields stay set even when the skill objects are missing. In that case no tags
        // are shown and no task is started.
        if (null == _m_hsHeroSkill || null == _m_asActorSkill) return;

        if (null == _m_sRangeTag) { _m_sRangeTag = popSkillRangeTag(); }
        if (null != _m_sRangeTag)
        {
            // Skill distances are in hundredths of a world unit, so cast_range 500 gives a width
            // of 5.
            _m_sRangeTag.setWidth(_m_hsHeroSkill.cast_range / 100f);
        }

        if (null == _m_sTrackTag) { _m_sTrackTag = popSkillIndicatorItem(_m_hsHeroSkill.range_type); }
        if (null != _m_sTrackTag)
        {
            _m_sTrackTag.setWidth(_m_hsHeroSkill.width / 100f);
            _m_sTrackTag.setLength(_m_hsHeroSkill.height / 100f);
            _m_sTrackTag.setAngle(_m_hsHeroSkill.angle);
            _m_sTrackTag.setTargetRelativePos(Vector3.zero, 0f);

            // Limited shapes also get a maximum width: the skill's height for rectangles and its
            // width for sectors.
            if (EWCGEffectRangeType.LIMIT_RECT == _m_hsHeroSkill.range_type)
            {
                _m_sTrackTag.setLimitMode(true);
                _m_sTrackTag.setMaxWidth(_m_hsHeroSkill.height / 100f);
            }

            if (EWCGEffectRangeType.LIMIT_SECTOR == _m_hsHeroSkill.range_type)
            {
                _m_sTrackTag.setLimitMode(true);
                _m_sTrackTag.setMaxWidth(_m_hsHeroSkill.width / 100f);
            }
        }

        // The refresh task below captures this new serial, which ties it to this selection.
        AddOpSerialize();
        RefreshSkillPos();
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.HERO_SKILL);

        #region 取消技能按钮
        if (_showOp)
        {
            WCGGGUIWndHeroSkill.instance.showWnd();
            WCGGGUIWndHeroSkill.instance.setRangeTagPos(_screenPos);
        }
        #endregion

        ALMonoTaskMgr.instance.addMonoTask(new HeroSkillRangeTagViewMonoTask(_m_iOpSerialize));
    }

    public void RefreshSkillPos()
    {
        // When the selection has been lost, clearing also bumps the serial, so the running refresh
        // task stops.
        if (null == _m_hiHeroInfo || null == _m_hiHeroInfo.actorLogic || null == _m_hiHeroInfo.heroSkill)
        {
            _clearSelect();
            return;
        }
        if (null != _m_sRangeTag)
        {
            _m_sRangeTag.setPos(_m_hiHeroInfo.actorLogic.ViewPos);
        }
        if (null != _m_sTrackTag && null != _m_sTrackTag.transform)
        {
            _m_sTrackTag.setPos(_m_hiHeroInfo.actorLogic.ViewPos);
        }
    }
    public void setSKillIndicator(Vector3 _targetRelativePos)
    {
        if (null == _m_hiHeroInfo || null == _m_hiHeroInfo.actorLogic || null == _m_hiHeroInfo.heroSkill) return;
        // The tracked target keeps the full offset with no range clamp. Only the indicator's copy
        // has its y replaced by the hero's y.
        _m_vTrackingWorldPos = _m_hiHeroInfo.actorLogic.ViewPos + _targetRelativePos;

        _targetRelativePos.y = _m_hiHeroInfo.actorLogic.ViewPos.y;
        if (null != _m_sTrackTag)
        {
            _m_sTrackTag.setTargetRelativePos(_targetRelativePos, _m_hiHeroInfo.heroSkill.cast_min_range / 100f);
            _m_sTrackTag.setForward(_targetRelativePos);
        }
    }
    public void setSKillIndicatorByWorldPos(Vector3 _worldPos)
    {
        if (null == _m_hiHeroInfo || null == _m_hiHeroInfo.actorLogic || null == _m_hiHeroInfo.heroSkill) return;

        // Scales the offset so its length lies between cast_min_range/100 and cast_range/100. For
        // example, with cast_range 800, a point 10 units away is moved to 8 units in the same
        // direction.
        Vector3 delta = _worldPos - _m_hiHeroInfo.actorLogic.ViewPos;
        float mag = delta.magnitude;
        if (mag > _m_hiHeroInfo.heroSkill.cast_range / 100f)
        {
            delta = delta * (_m_hiHeroInfo.heroSkill.cast_range / 100f) / mag;
        }
        if (mag < _m_hiHeroInfo.heroSkill.cast_min_range / 100f)
        {
            delta = delta * (_m_hiHeroInfo.heroSkill.cast_min_range / 100f) / mag;
        }
        _m_vTrackingWorldPos = _m_hiHeroInfo.actorLogic.ViewPos + delta;

        if (null != _m_sTrackTag)
        {
            _m_sTrackTag.setTargetRelativePos(delta, _m_hiHeroInfo.heroSkill.cast_min_range / 100f);
            _m_sTrackTag.setForward(delta);
        }
    }
    public void setSKillIndicatorByWorldPos(Vector2 _uiPos)
    {
        // Projects the screen point onto the y = 0 plane. Starting at the ray origin p, it shifts
        // along the camera forward by p.y/upV.y, which zeroes y.
        Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_uiPos);
        Vector3 upV = WCGCameraController.instance.controlCamera.transform.forward.normalized;
        Vector3 p = ray.GetPoint(0);
        setSKillIndicatorByWorldPos(p - p.y / upV.y * upV);
    }

    public void AddOpSerialize()
    {
        ++_m_iOpSerialize;
    }

    public void cancelCastSkill()
    {
        WCGGGUIWndHeroSkill.instance.hideWnd();
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.NONE);
        _clearSelect();
    }
    private void _clearSelect()
    {
        // Bumping first stops any running refresh task before the tags are released.
        AddOpSerialize();

        pushbackSkillRangeTag(_m_sRangeTag);
        _m_sRangeTag = null;

        // The track tag's pool is chosen by the current skill's range type, so the tag must be
        // returned before the skill field is cleared.
        if (null != _m_hsHeroSkill) { pushbackSkillTrackingITag(_m_hsHeroSkill.range_type, _m_sTrackTag); }
        _m_sTrackTag = null;

        _m_hiHeroInfo = null;
        _m_hsHeroSkill = null;
        _m_asActorSkill = null;
    }
    #endregion

    public void ConfirmUse()
    {
        if (null == _m_hiHeroInfo || null == _m_hiHeroInfo.actorLogic || null == _m_hsHeroSkill || null == _m_asActorSkill)
        {
            cancelCastSkill();
            return;
        }

        if (!_m_hiHeroInfo.canUseHeroSkill())
        {
            cancelCastSkill();
            return;
        }

        // The hero is saved because cancelCastSkill clears the fields. The tracked position is not
        // cleared, so it can still be read afterwards.
        WCGActorHeroMgr.WCGActorHeroInfo heroInfo = _m_hiHeroInfo;
        cancelCastSkill();
        // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number.
        WCGSingleton<WCGBattleInteract>.instance.UseHeroSkill(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, heroInfo, Convert.ToInt32(_m_vTrackingWorldPos.x), Convert.ToInt32(_m_vTrackingWorldPos.z));
    }

    #region -------- 技能指示器 ---------
    private WCGRangeTagCache getSkillIndicatorCache(EWCGEffectRangeType _rangType)
    {
        WCGRangeTagCache cache = null;
        if (null == _m_cSkillIndicatorCacheMap) return null;
        _m_cSkillIndicatorCacheMap.TryGetValue(_rangType, out cache);
        return cache;
    }
    public _AWCGBasicRangeTagMono popSkillIndicatorItem(EWCGEffectRangeType _rangType)
    {
        _AWCGBasicRangeTagMono result = null;
        WCGRangeTagCache cache = getSkillIndicatorCache(_rangType);
        if (null != cache)
        {
            result = cache.popItem();
            // Tags taken from a pool are switched back on here before use.
            GarvaFen.ALUGUICommon.setGameObjEnable(result, true);
        }
        return result;
    }
    public void pushbackSkillTrackingITag(EWCGEffectRangeType _rangType, _AWCGBasicRangeTagMono _item)
    {
        if (null == _item) return;
        WCGRangeTagCache cache = getSkillIndicatorCache(_rangType);
        if (null == cache) return;
        cache.pushBackCacheItem(_item);
    }
    #endregion

    #region -------- 区域提示器 ---------
    public _AWCGBasicRangeTagMono popSkillRangeTag()
    {
        _AWCGBasicRangeTagMono result = null;
        if (null != _m_cRangeTagCache)
        {
            result = _m_cRangeTagCache.popItem();
            GarvaFen.ALUGUICommon.setGameObjEnable(result, true);
        }
        return result;
    }
    public void pushbackSkillRangeTag(_AWCGBasicRangeTagMono _item)
    {
        if (null == _item) return;
        if (null == _m_cRangeTagCache) return;
        _m_cRangeTagCache.pushBackCacheItem(_item);
    }
    #endregion
}

public class HeroSkillRangeTagViewMonoTask : GarvaFen._IALBaseMonoTask
{
    private int serialize = 0;
    public HeroSkillRangeTagViewMonoTask(int _serialize)
    {
        serialize = _serialize;
    }
    public void deal()
    {
        // Stops once a newer select or clear has bumped the serial. Otherwise it refreshes the tag
        // positions and reschedules itself for the next frame.
        if (serialize != WCGSingleton<WCGUseHeroSkill>.instance.OpSerialize) return;
        WCGSingleton<WCGUseHeroSkill>.instance.RefreshSkillPos();

        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
