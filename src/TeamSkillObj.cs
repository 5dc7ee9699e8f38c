/*
 * Tracks one team skill's cooldown, remaining uses and price. A manager creates it from a config
 * row, calls TickSkill each tick to count down two timers, and calls UseSkill, which fires the
 * config's triggers and then advances either the free-use stage or the paid-use stage. The free
 * cooldown comes from cd_list by free stage, and the paid price from reset_cost by paid stage,
 * scaled by properties of the manager's team. toSkillInfo and fromSkillInfo copy the counters to
 * and from a reconnect record.
 */
using System;
using UnityEngine;

/// <summary>
/// 队伍技能对象
/// </summary>
public class TeamSkillObj
{ 
    // 技能管理器
    private WCGTeamSkillMgr _m_sSkillMgr;
    // 技能配置
    private WCGTeamSkillRefObj _m_sSkillRef;
    // 技能cd索引
    private int _m_iCdIndex;
    // 免费技能索引
    private int _m_iFreeCdIndex;
    // 技能cd时间
    private float _m_lCDTime;
    // 当前技能cd
    private float _m_lCurCDTime;
    // 最小cd时间
    private float _m_lMinCDTime;
    // 最大使用次数
    private int _m_iUseMaxNum;

    /// <summary>
    /// Remaining cooldown and stage total both start at init_cd, so a new skill is not free until
    /// init_cd has been ticked away; the free stage starts at -1, meaning no free use yet.
    /// </summary>
    protected TeamSkillObj(WCGTeamSkillMgr _skillMgr, WCGTeamSkillRefObj _skillRef)
    {
        _m_iCdIndex = 0;
        _m_iFreeCdIndex = -1;
        _m_lCDTime = _skillRef.init_cd;
        _m_lCurCDTime = _skillRef.init_cd;
        _m_lMinCDTime = 0;
        _m_sSkillMgr = _skillMgr;
        _m_sSkillRef = _skillRef;
        _m_iUseMaxNum = _skillRef.use_num;
    }

    /// <summary>
    /// 技能配置
    /// </summary>
    public WCGTeamSkillRefObj SkillRef
    {
        get { return _m_sSkillRef; }
    }
    
    /// <summary>
    /// 技能管理器
    /// </summary>
    public WCGTeamSkillMgr SkillMgr
    {
        get { return _m_sSkillMgr; }
    }

    /// <summary>
    /// 是否能取代
    /// </summary>
    public bool IsCanBeReplece
    {
        get { return _m_sSkillRef == null ? true : _m_sSkillRef.is_can_be_replece; }
    }
    
    /// <summary>
    /// 技能cd 索引
    /// </summary>
    public int CDIndex
    {
        get { return _m_iCdIndex; }
    }

    /// <summary>
    /// 免费技能索引
    /// </summary>
    public int freeCDIndex
    {
        get { return _m_iFreeCdIndex; }
    }

    /// <summary>
    /// 当前cd加速消耗数量
    /// </summary>
    public int curProduceCost
    {
        // Raw price of the current paid stage. The counter is clamped to 1..Count and made
        // 0-based, so counters 0 and 1 both read the first entry, and counter 5 with 3 entries
        // reads the last. It ignores free use and the team cost modifier.
        get { return SkillRef.reset_cost.Count == 0 
            ? 0 : SkillRef.reset_cost[Mathf.Clamp(_m_iCdIndex, 1, SkillRef.reset_cost.Count) - 1].produce_cost; }
    }

    /// <summary>
    /// cd进度
    /// 值越小cd完成越少 最大值1
    /// </summary>
    public float cdProgress
    {
        get 
        {
            // Fraction of the free cooldown already elapsed: with a stage total of 10000 and 3000
            // left, 1 - 3000/10000 = 0.7. A total of zero or below counts as finished.
            if(_m_lCurCDTime > 0)
            {
                return 1 - _m_lCDTime / _m_lCurCDTime;
            }

            return 1;
        }
    }

    /// <summary>
    /// 使用技能cd时间
    /// </summary>
    public float useCDProgress
    {
        // Remaining share of the post-use lockout, 1 right after a use and falling toward 0; it
        // can dip below 0 because ticks subtract fixed steps. It is 0 when the config has no
        // lockout.
        get { return _m_sSkillRef.min_cd_ms > 0 ? _m_lMinCDTime / _m_sSkillRef.min_cd_ms : 0; }
    }

    /// <summary>
    /// 当前技能消耗
    /// </summary>
    public float reset_cost
    {
        get 
        {
            // 免费池
            if(_m_sSkillRef.reset_cost.Count == 0 || CanFreeUse())
            {
                return 0f;
            }

            // Counter 0 or below maps to the first entry, others to that entry clamped to the
            // last; counter 2 reads reset_cost[1], so a produce_cost of 50 with TEAMSKILL_COST_PER
            // 2000 costs 50 * 1.2 = 60.
            int index = 0;
            if (_m_iCdIndex <= 0 && !CanFreeUse())
            {
                index = Mathf.Min(_m_sSkillRef.reset_cost.Count, 1);
            }
            else
            {
                index = Mathf.Min(_m_sSkillRef.reset_cost.Count, _m_iCdIndex);
            }

            return _m_sSkillRef.reset_cost[index - 1].produce_cost * (1 + _m_sSkillMgr.Team.GetProperty(EWCGTeamPropertyType.TEAMSKILL_COST_PER) / 10000f);
        }
    }

    /// <summary>
    /// 当前技能消耗类型
    /// </summary>
    public EWCGResouceType costType
    {
        get
        {
            // Same stage selection as reset_cost, so the type matches the price; a free or
            // costless skill reports GOLD with price 0.
            if (_m_sSkillRef.reset_cost.Count == 0 || CanFreeUse())
            {
                return EWCGResouceType.GOLD;
            }

            int index = 0;
            if (_m_iCdIndex <= 0 && !CanFreeUse())
            {
                index = Mathf.Min(_m_sSkillRef.reset_cost.Count, 1);
            }
            else
            {
                index = Mathf.Min(_m_sSkillRef.reset_cost.Count, _m_iCdIndex);
            }

            return _m_sSkillRef.reset_cost[index - 1].cost_resource_type;
        }
    }
    
    //
    // Public
    //

    /// <summary>
    /// 创建技能
    /// </summary>
    /// <param name="_skillMgr">技能管理器</param>
    /// <param name="_skillRef">技能配置</param>
    /// <returns></returns>
    public static TeamSkillObj CreateSkill(WCGTeamSkillMgr _skillMgr, WCGTeamSkillRefObj _skillRef)
    {
        if (_skillRef == null)
        {
            return null;
        }

        return new TeamSkillObj(_skillMgr, _skillRef);
    }

    /// <summary>
    /// 创建技能重连
    /// </summary>
    /// <param name="_skillMgr"></param>
    /// <param name="_skillRef"></param>
    /// <param name="_info"></param>
    /// <returns></returns>
    public static TeamSkillObj CreateSkill(WCGTeamSkillMgr _skillMgr, WCGTeamSkillRefObj _skillRef, ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo _info)
    {
        if (_skillRef == null)
        {
            return null;
        }

        TeamSkillObj tSkillObj = new TeamSkillObj(_skillMgr, _skillRef);
        tSkillObj.fromSkillInfo(_info);
        return tSkillObj;
    }

    /// <summary>
    /// 是否可以免费使用
    /// </summary>
    /// <returns></returns>
    public bool CanFreeUse()
    {
        return _m_lCDTime <= 0f;
    }

    /// <summary>
    /// 是否cd时间结束
    /// </summary>
    /// <returns></returns>
    public bool isCdEnable()
    {
        return _m_lMinCDTime <= 0f;
    }

    /// <summary>
    /// 驱动技能cd
    /// </summary>
    /// <param name="_timeLine">当前服务器时间</param>
    public void TickSkill(long _timeLine)
    {
        if (_m_lCDTime > 0)
        {
            // Each tick removes 100 units scaled by TEAMSKILL_TIME_PER in ten-thousandths: 2000
            // removes 120, -5000 removes 50. A timer stops moving once at or below zero.
            _m_lCDTime -= (100f * (1 + _m_sSkillMgr.Team.GetProperty(EWCGTeamPropertyType.TEAMSKILL_TIME_PER) / 10000f));
        }
        if (_m_lMinCDTime > 0)
        {
            _m_lMinCDTime -= (100f * (1 + _m_sSkillMgr.Team.GetProperty(EWCGTeamPropertyType.TEAMSKILL_TIME_PER) / 10000f));
        }
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="_target">目标</param>
    /// <param name="_isFreeUse">是否免费使用</param>
    /// <param name="_timeline">当前服务器时间</param>
    /// <returns></returns>
    public bool UseSkill(_AWCGAIBasicTarInfo _target, bool _isFreeUse, long _timeline)
    {
        // Triggers fire regardless of the free flag, which only decides which counter advances
        // afterwards.
        WCGSingleton<WCGTeamTriggerDealMgr>.instance.dealTrigger(_m_sSkillRef.trigger_list, _m_sSkillMgr.Team, _target, _timeline);

        if (_isFreeUse)
        {
            _m_iFreeCdIndex++;
            // The free stage advances before cd_list is read, so the first free use moves it from
            // -1 to 0 and restarts the cooldown at cd_list[0].
            _m_lCDTime = SkillCurCDStage();
            _m_lCurCDTime = SkillCurCDStage();
        }
        else
        {
            _m_iCdIndex++;
        }
        
        // Only the step to exactly zero reports exhaustion; a use_num of zero or below keeps
        // decreasing and the method keeps returning true.
        _m_iUseMaxNum--;
        //到达使用最大次数后将该技能删除
        if(_m_iUseMaxNum == 0)
        {
            return false;
        }

        _m_lMinCDTime = _m_sSkillRef.min_cd_ms;

        return true;
    }

    /// <summary>
    /// 技能信息
    /// </summary>
    /// <returns></returns>
    public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo toSkillInfo()
    {
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo tINfo = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo();

        tINfo.setSkillId(_m_sSkillRef.id);
        tINfo.setCdIndex(_m_iCdIndex);
        tINfo.setFreeUsedTime(_m_iFreeCdIndex);
        tINfo.setCdTime(_m_lCDTime);
        tINfo.setMinCdTime(_m_lMinCDTime);
        tINfo.setUseMaxNum(_m_iUseMaxNum);

        return tINfo;
    }

    /// <summary>
    /// 通过技能信息初始化
    /// </summary>
    /// <param name="_info">技能重连信息</param>
    public void fromSkillInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo _info)
    {
        _m_iCdIndex = _info.getCdIndex();
        _m_iFreeCdIndex = _info.getFreeUsedTime();
        _m_lCDTime = _info.getCdTime();
        _m_lMinCDTime = _info.getMinCdTime();
        _m_iUseMaxNum = _info.getUseMaxNum();

        // Only the remaining cooldown is stored, so the total is rebuilt from the free stage; with
        // no free use it is 0, and cdProgress then reports 1 even if restored cooldown remains.
        _m_lCurCDTime = SkillCurCDStage();
    }

    /// <summary>
    /// 获取当前技能阶段cd
    /// </summary>
    /// <returns></returns>
    public float SkillCurCDStage()
    {
        if (_m_sSkillRef == null || _m_sSkillRef.cd_list == null || _m_sSkillRef.cd_list.Count == 0)
        {
            return 0;
        }

        // 免费索引小于0 说明第一次判定不免费 所以直接返回0
        if (_m_iFreeCdIndex < 0)
        {
            return 0;
        }
        
        // 大于等于数组长度返回数组内最后一个值
        return _m_sSkillRef.cd_list[Mathf.Min(_m_sSkillRef.cd_list.Count - 1, _m_iFreeCdIndex)];
    }
}
