/*
 * Owns the team skills of one battle team, capped at a maximum taken from the battle manager.
 * Skills are built from config rows looked up by skill id combined with the team's race id:
 * default skills at construction, race skills added later that may evict replaceable ones, and
 * skills restored from reconnect records. Each tick is forwarded to every skill, and a use that
 * exhausts a skill removes it, with removal going through a task that notifies listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 队伍技能管理器
/// </summary>
public class WCGTeamSkillMgr
{ 
    // 技能队伍
    private WCGBattleTeam _m_tTeam;
    // 最大技能数量
    private int _m_iMaxSkillNum;
    // 技能列表
    private List<TeamSkillObj> _m_lSkillList = new List<TeamSkillObj>();

    // 增加技能委托
    private Action<TeamSkillObj> _m_dAddTeamSkill;
    // 删除技能委托
    private Action<TeamSkillObj> _m_dRemoveTeamSkill;

    public WCGTeamSkillMgr(WCGBattleTeam _team, List<long> _skillList)
    {
        _m_tTeam = _team;

        // Without a race object getTeamSkillRef cannot build its key, so the manager keeps an
        // empty list and a maximum of 0.
        if(_team.RaceObj == null)
        {
            return;
        }

        // 初始化默认技能
        List<long> tHeroSkillList = _m_tTeam.BattleMgr.TeamSkillList;
        TeamSkillObj tObj = null;
        for(int i = 0; i < tHeroSkillList.Count; i ++)
        {
            WCGTeamSkillRefObj tRef = getTeamSkillRef(tHeroSkillList[i]);
            // A missing config skips only that skill; the remaining default skills are still built.
            if(tRef == null)
            {
                continue;
            }

            // Only rows flagged default_use become starting skills; the cap is not applied to
            // them, since it is read only after the loop.
            if(!tRef.default_use)
            {
                continue;
            }

            tObj = TeamSkillObj.CreateSkill(this, tRef);
            if(tObj != null)
            {
                _m_lSkillList.Add(tObj);
            }
        }

        _m_iMaxSkillNum = _m_tTeam.BattleMgr.MaxTeamSkillNum;

        _m_dAddTeamSkill = null;
        _m_dRemoveTeamSkill = null;

        return;
    }

    public WCGTeamSkillMgr(long _raceID, List<long> _skillList)
    {
        TeamSkillObj tObj = null;
        // 初始化默认技能
        List<long> tHeroSkillList = _m_tTeam.BattleMgr.TeamSkillList;
        for (int i = 0; i < tHeroSkillList.Count; i++)
        {
            WCGTeamSkillRefObj tRef = getTeamSkillRef(tHeroSkillList[i]);
            if (tRef == null)
            {
                return;
            }

            if (!tRef.default_use)
            {
                continue;
            }

            tObj = TeamSkillObj.CreateSkill(this, tRef);
            if (tObj != null)
            {
                _m_lSkillList.Add(tObj);
            }
        }

        _m_iMaxSkillNum = _m_tTeam.BattleMgr.MaxTeamSkillNum;

        _m_dAddTeamSkill = null;
        _m_dRemoveTeamSkill = null;
    }

    /// <summary>
    /// 技能数量
    /// </summary>
    public int Count
    {
        get { return _m_lSkillList.Count; }
    }

    /// <summary>
    /// 所属队伍
    /// </summary>
    public WCGBattleTeam Team
    {
        get { return _m_tTeam; }
    }

    public TeamSkillObj this[int i]
    {
        get { return _m_lSkillList[i]; }
    }

    /// <summary>
    /// 增加技能委托
    /// </summary>
    public Action<TeamSkillObj> AddTeamSkill
    {
        get { return _m_dAddTeamSkill; }
        set { _m_dAddTeamSkill = value; }
    }

    /// <summary>
    /// 删除技能委托
    /// </summary>
    public Action<TeamSkillObj> RemoveTeamSkill
    {
        get { return _m_dRemoveTeamSkill; }
        set { _m_dRemoveTeamSkill = value; }
    }

    //
    // Public
    //

    /// <summary>
    /// 获取技能
    /// </summary>
    /// <param name="_skillId">技能id</param>
    /// <returns></returns>
    public TeamSkillObj GetSkill(long _skillId)
    {
        for (int i = 0; i < _m_lSkillList.Count; i++)
        {
            TeamSkillObj tObj = _m_lSkillList[i];
            // Returns the first skill whose config id matches; later skills sharing that id are
            // not reachable here.
            if (tObj.SkillRef.id == _skillId)
            {
                return tObj;
            }
        }
        return null;
    }

    /// <summary>
    /// 驱动技能cd
    /// </summary>
    /// <param name="_timeline">当前服务器时间</param>
    public void Tick(long _timeline)
    {
        for (int i = 0; i < _m_lSkillList.Count; i++)
        {
            _m_lSkillList[i].TickSkill(_timeline);
        }
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="_target">目标</param>
    /// <param name="_skillId">技能id</param>
    /// <param name="_isFreeUse">是否免费使用</param>
    /// <param name="_timeline">当前服务器时间</param>
    public void UseSkill(_AWCGAIBasicTarInfo _target, long _skillId, bool _isFreeUse, long _timeline)
    {
        TeamSkillObj tObj = GetSkill(_skillId);
        if (tObj == null)
        {
            return;
        }

        // The battle task manager hears of the use before the skill runs; a false result means its
        // uses ran out, and it is removed with a removal notice.
        _m_tTeam.BattleTaskMgr.onUseTeamSkill(_skillId, _timeline);
        if (!tObj.UseSkill(_target, _isFreeUse, _timeline))
        {
            removeExtSkill(tObj);
        }
    }

    //
    // 技能数据
    //

    /// <summary>
    /// 增加技能
    /// </summary>
    /// <param name="_raceSkillId">技能id</param>
    /// <returns></returns>
    public bool AddExtRaceSkill(long _raceSkillId)
    {
        if(_m_lSkillList == null || _m_tTeam == null || _m_tTeam.RaceObj == null)
        {
            return false;
        }

        //检测是否以达到上限
        TeamSkillObj tObj = null;
        int i = 0;
        // When the list is full, replaceable skills are evicted from the front until one slot
        // frees up: with a cap of 3 and [A replaceable, B not, C replaceable], A is removed and
        // the loop stops with two skills. Null entries are dropped with an error log.
        while(i < _m_lSkillList.Count)
        {
            tObj = _m_lSkillList[i];
            if(tObj == null)
            {
                Debug.LogError("Skill Info Error, Check Data!");
                _m_lSkillList.RemoveAt(i);
                continue;
            }

            if (_m_lSkillList.Count >= _m_iMaxSkillNum && tObj.IsCanBeReplece)
            {
                // If removal fails the index advances; otherwise the next skill has shifted into
                // slot i.
                if(!removeExtSkill(tObj))
                {
                    i ++;
                }
            }
            else
            {
                i ++;
            }

            if(_m_lSkillList.Count < _m_iMaxSkillNum)
            {
                break;
            }
        }

        // Still full means no skill could be replaced. Eviction has already happened, so a later
        // failed config lookup returns false with the evicted skill gone.
        if(_m_lSkillList.Count >= _m_iMaxSkillNum)
        {
            return false;
        }

        WCGTeamSkillRefObj tSkillRef = getTeamSkillRef(_raceSkillId);
        if(tSkillRef == null)
        {
            return false;
        }

        //生成技能
        tObj = TeamSkillObj.CreateSkill(this, tSkillRef);
        if(tObj != null)
        {
            // The skill joins the list before the add task runs, then the battle task manager
            // records the gain at the battle's logic time.
            _m_lSkillList.Add(tObj);
            //添加技能监听
            WCGTeamSkillAddMonoTask.dealAction(this, tObj);
            _m_tTeam.BattleTaskMgr.onGetTeamSkill(_raceSkillId, _m_tTeam.BattleMgr._logicTimeMS);
        }

        return true;
    }

    /// <summary>
    /// 初始化种族技能从重连
    /// </summary>
    /// <param name="_info">重连模块</param>
    /// <returns></returns>
    public bool initRaceSkillWithReconnect(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorTeamSkillInfo _info)
    {
        if(_m_lSkillList == null || _m_tTeam == null || _m_tTeam.RaceObj == null)
        {
            return false;
        }

        WCGTeamSkillRefObj tSkillRef = getTeamSkillRef(_info.getSkillId());
        if(tSkillRef == null)
        {
            return false;
        }

        // Restored skills skip the cap check and the add notification used by AddExtRaceSkill.
        TeamSkillObj tObj = TeamSkillObj.CreateSkill(this, tSkillRef, _info);
        if(tObj != null)
        {
            _m_lSkillList.Add(tObj);
        }
        return true;
    }

    /// <summary>
    /// 移除技能
    /// </summary>
    /// <param name="_skill">技能对象</param>
    /// <returns></returns>
    public bool removeExtSkill(TeamSkillObj _skill)
    {
        if (_skill == null)
            return false;

        // List.Remove takes out only the first occurrence and returns false when absent, so
        // removal listeners run only for a skill actually taken out.
        if(!_m_lSkillList.Remove(_skill))
        {
            return false;
        }

        //删除技能监听
        WCGTeamSkillRemoveMonoTask.dealAction(this, _skill);
        return true;
    }

    /// <summary>
    /// 清楚额外技能信息
    /// </summary>
    public void clearTeamExtSkillInfo()
    {
        if(_m_lSkillList != null)
        {
            // Clearing bypasses removeExtSkill, so no removal notice is sent, and default skills
            // go as well.
            _m_lSkillList.Clear();
        }
    }

    /// <summary>
    /// 根据技能Id 获取表现层技能配置
    /// </summary>
    /// <param name="_tealmSkillID"></param>
    /// <returns></returns>
    private WCGTeamSkillRefObj getTeamSkillRef(long _tealmSkillID)
    {
        // The key is the decimal digits of the skill id followed by those of the race id: skill
        // 101 and race 3 give 1013. If that row is missing, race 0 is tried, giving 1010.
        WCGTeamSkillRefObj tSkillRef = WCGSingleton<WCGRefCoreMgr>.instance.teamSkillMap.getRef(
            long.Parse(_tealmSkillID.ToString() + string.Empty + _m_tTeam.RaceObj.raceId));

        if (tSkillRef == null)
        {
            return WCGSingleton<WCGRefCoreMgr>.instance.teamSkillMap.getRef(
            long.Parse(_tealmSkillID.ToString() + string.Empty + 0));
        }

        return tSkillRef;
    }
}
