/*
 * Records a player's ranking and progression around one battle so the result screen can compare
 * before and after. Either constructor reads the current grade, star count, score, level and
 * experience from the player and resource managers as the "before" values. The battle-end
 * constructor also turns the message's camps into BattleResultCamp objects and picks the own and
 * the enemy camp. onGetBattleResult later fills in the "after" grade values and sorts the rewarded
 * items, adding experience into a running total. Until it runs, the "now" fields stay zero and the
 * now grade reference stays null, so getters and comparisons are made against zero.
 */
using System.Collections.Generic;
using UnityEngine;


/// --------------------------------------------
/// WCGBattleResult 战后结果传输对象
/// --------------------------------------------
public class WCGBattleResult
{
    // 历史段位
    private long                                    _m_lLstGradeNum;        // 历史段位
    private int                                     _m_iLstStarNum;         // 历史星耀
    private long                                    _mlLstScoreNum;         // 历史竞技值
    /// <summary>
    /// Null when gradesMap has no entry for the grade; an error is logged and lstGradeUpStar then
    /// reports 0 instead of throwing.
    /// </summary>
    private WCGGradesRefObj                         _m_lLstGradeRef;        // 历史段位详细
    // 历史玩家等级/经验
    private long                                    _m_lLstPlayerLevel;     // 历史玩家等级
    private long                                    _m_lLstPlayerExp;       // 历史玩家经验
    // 阵营信息
    private List<BattleResultCamp>                  _m_lCampList
        = new List<BattleResultCamp>();
    // 物品奖励
    private List<ItemData>                          _m_lItemList
        = new List<ItemData>();       // 物品奖励信息
    // 经验增加量（为快捷显示额外记录，实际上是一种特殊的物品）
    private long                                    _m_lTotalAddExp;        // 总经验增加量
    // 现在段位
    private long                                    _m_lNowGradeNum;        // 现在段位
    private int                                     _m_iNowStarNum;         // 现在星耀
    private long                                    _m_lNowScoreNum;        // 现在竞技
    /// <summary>
    /// Filled only by onGetBattleResult; it stays null before that, which makes nowGradeUpStar
    /// return 0.
    /// </summary>
    private WCGGradesRefObj                         _m_lNowGradeRef;        // 现在段位详细
    // 己方和对放
    private WCGBattleResult.BattleResultCamp        _m_selfCamp;            // 己方阵营
    private WCGBattleResult.BattleResultCamp        _m_enemyCamp;           // 敌方阵营
    // 是否需要显示排位信息
    private bool                                    _m_bNeedShowGrade;      // 是否需要显示排位信息
    private bool                                    _m_bNeedShowCamp;       // 是否需要显示阵营信息
    private bool                                    _m_bNeedShowReward;     // 是否显示奖励信息


    // 默认构造--兼容没有竞技系统的战役
    public WCGBattleResult()
    {
        // Used for battles without the ranking system: only the before values are captured, no
        // camps are built and only the reward section is flagged for display.
        WCGPlayerInfo playerInfo = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;

        _m_lLstGradeNum = playerInfo[EWCGPlayerParam.GRADES];
        _m_iLstStarNum = (int)playerInfo[EWCGPlayerParam.STARHONER];
        _mlLstScoreNum = playerInfo[EWCGPlayerParam.LEGENDSCORE];
        _m_lLstGradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lLstGradeNum);
        if(null == _m_lLstGradeRef)
        {
            Debug.LogError("Error，获取不到WCGGradesRefObj,grade: " + _m_lLstGradeNum);
        }

        _m_lLstPlayerLevel = playerInfo[EWCGPlayerParam.LEVEL];
        _m_lLstPlayerExp = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP);

        // The list was just created by its initializer, so it stays empty here and selfCamp and
        // enemyCamp stay null.
        _m_lCampList.Clear();

        _m_bNeedShowGrade = false;
        _m_bNeedShowCamp = false;
        _m_bNeedShowReward = true;
    }
    // 竞技战役构造
    public WCGBattleResult(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_BattleEnd _msg, bool _needShowGrade, bool _needShowReward)
    {
        WCGPlayerInfo playerInfo = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;

        _m_lLstGradeNum = playerInfo[EWCGPlayerParam.GRADES];
        _m_iLstStarNum = (int)playerInfo[EWCGPlayerParam.STARHONER];
        _mlLstScoreNum = playerInfo[EWCGPlayerParam.LEGENDSCORE];
        _m_lLstGradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lLstGradeNum);
        if (null == _m_lLstGradeRef)
        {
            Debug.LogError("Error，获取不到WCGGradesRefObj,grade: " + _m_lLstGradeNum);
        }

        _m_lLstPlayerLevel = playerInfo[EWCGPlayerParam.LEVEL];
        _m_lLstPlayerExp = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP);

        // Camp display is always on for this constructor, while grade and reward display follow
        // the caller's flags.
        _m_bNeedShowGrade = _needShowGrade;
        _m_bNeedShowReward = _needShowReward;
        _m_bNeedShowCamp = true;

        _m_lCampList.Clear();
        BattleResultCamp bc = null;
        // Each camp is wrapped and kept in order. The first camp whose id equals the own team's
        // camp id becomes selfCamp; any other camp seen while enemyCamp is still null becomes
        // enemyCamp, and later ones are only listed. Example: camps with ids 2 then 1 and own id 1
        // give enemyCamp = camp 2 at i = 0 and selfCamp = camp 1 at i = 1; a third camp would be
        // neither.
        for (int i = 0; i < _msg.getCampList().Count; ++i)
        {
            bc = new BattleResultCamp(_msg.getCampList()[i]);
            _m_lCampList.Add(bc);

            if (null == _m_selfCamp
                && _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID == bc.campId)
            {
                _m_selfCamp = bc;
            }
            else if (null == _m_enemyCamp)
            {
                _m_enemyCamp = bc;
            }
        }
    }




    // 以下为读取接口

    /* 战前 */
    public long lstGradeNum
    {
        get { return _m_lLstGradeNum; }
    }
    public int lstStarNum
    {
        get { return _m_iLstStarNum; }
    }
    public long lstScoreNum
    {
        get { return _mlLstScoreNum; }
    }
    /* 战后 */
    public long nowGradeNum
    {
        get { return _m_lNowGradeNum; }
    }
    public int nowStarNum
    {
        get { return _m_iNowStarNum; }
    }
    public long nowScoreNum
    {
        get { return _m_lNowScoreNum; }
    }

    public long lstPlayerLevel
    {
        get { return _m_lLstPlayerLevel; }
    }
    public long lstPlayerExp
    {
        get { return _m_lLstPlayerExp; }
    }
    public long totalAddExp
    {
        get { return _m_lTotalAddExp; }
    }
    public List<BattleResultCamp> campList
    {
        get { return _m_lCampList; }
    }
    public List<ItemData> itemList
    {
        get { return _m_lItemList; }
    }
    public BattleResultCamp selfCamp
    {
        get { return _m_selfCamp; }
    }
    public BattleResultCamp enemyCamp
    {
        get { return _m_enemyCamp; }
    }

    public bool needShowGradeInfo
    {
        get { return _m_bNeedShowGrade; }
    }
    public bool needShowCamp
    {
        get { return _m_bNeedShowCamp; }
    }
    public bool needShowReward
    {
        get { return _m_bNeedShowReward; }
    }
    /* 升级相关(战后排位计算使用) */
    public int lstGradeUpStar
    {
        // Stars needed to leave the before grade, read from its reference; 0 when the reference
        // was not found.
        get { return null == _m_lLstGradeRef ? 0 : _m_lLstGradeRef.upgrade_star_honer; }
    }
    public int nowGradeUpStar
    {
        get { return null == _m_lNowGradeRef ? 0 : _m_lNowGradeRef.upgrade_star_honer; }
    }
    public EWCGGradeChange getGradeChangedResult()
    {
        // Compares grade numbers only and treats a larger number as higher: before 3 and after 5
        // gives UP, before 5 and after 3 gives DOWN. Star changes inside one grade give NONE.
        if(_m_lLstGradeNum == _m_lNowGradeNum)
        {
            return EWCGGradeChange.NONE;
        }
        else if(_m_lLstGradeNum > _m_lNowGradeNum)
        {
            return EWCGGradeChange.DOWN;
        }

        return EWCGGradeChange.UP;
    }
    public bool isGradeChanged()
    {
        // True if either the grade or the star count differs, so grade 3 with 2 stars before and 3
        // after returns true even though getGradeChangedResult reports NONE.
        return !(_m_lLstGradeNum == _m_lNowGradeNum && _m_iLstStarNum == _m_iNowStarNum);
    }
    public void onGetBattleResult(ZALSALIO.p010_BattleOp.ZALSALIO_010_036_OnBattleResult _msg)
    {
        // Stores the after values from the result message; the before values were already taken by
        // the constructor, so this must come after construction.
        _m_lNowGradeNum = _msg.getGrades();
        _m_iNowStarNum = _msg.getStarhoner();
        _m_lNowScoreNum = _msg.getLegendscore();
        _m_lNowGradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lNowGradeNum);
        if (null == _m_lNowGradeRef)
        {
            Debug.LogError("Error，获取不到WCGGradesRefObj,grade: " + _m_lNowGradeNum);
        }

        // Total and list are reset first, so calling this again replaces earlier rewards instead
        // of adding to them.
        _m_lTotalAddExp = 0;
        _m_lItemList.Clear();
        Common.ZALSALIO_UniformItemChg item = null;
        ItemData itemData;
        for (int i = 0; i < _msg.getItemList().Count; ++i)
        {
            item = _msg.getItemList()[i];
            // Null entries in the message are skipped.
            if(null == item)
            {
                continue;
            }

            itemData = new ItemData(item.getUniformId(), item.getCount());

            // Experience currency is summed into totalAddExp and kept out of itemList; every other
            // item is listed. Example: entries exp 50, one card, exp 30 give totalAddExp 80 and a
            // one-item list.
            if(itemData.getItemType() == EWCGItemType.CURRENCY
                && (EWCGCurrency)itemData.subId == EWCGCurrency.P_EXP)
            {
                _m_lTotalAddExp += itemData.getCount();
            }
            else
            {
                _m_lItemList.Add(itemData);
            }
        }
    }

    /*
     * 阵营信息
     */
    public class BattleResultCamp
    {
        public int campId;
        public int score;

        public List<BattleGroupInfo> battleTeamList;

        /// <summary>
        /// Copies id and score, then wraps each non-null group in a BattleGroupInfo in message
        /// order.
        /// </summary>
        public BattleResultCamp(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Camp _campData)
        {
            campId = _campData.getCampID();
            score = _campData.getScore();

            battleTeamList = new List<BattleGroupInfo>();
            ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Group group = null;
            for (int i = 0; i < _campData.getGroups().Count; ++i)
            {
                group = _campData.getGroups()[i];
                if (null == group)
                {
                    continue;
                }

                battleTeamList.Add(new BattleGroupInfo(group));
            }
        }
    }
    /*
     * 战队信息
     */
    public class BattleGroupInfo
    {
        public WCGBattleTeam team;

        public int groupId;
        public long grades;
        public int starHoner;
        public long legendscore;
        public int score;

        public BattleGroupInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Group _groupInfo)
        {
            groupId = _groupInfo.getGroupId();
            // The team is looked up by group id in the current battle manager; if none exists an
            // error is logged, team stays null and the rank fields are still copied.
            team = _AWCGGStageBattle.instance.BattleMgr.GetTeam(groupId);

            if(null == team)
            {
                Debug.LogError("Error, 获取不到BattleTeam, groupId:  " + groupId);
            }

            grades = _groupInfo.getGrades();
            starHoner = _groupInfo.getStarhoner();
            legendscore = _groupInfo.getLegendscore();
            score = _groupInfo.getScore();
        }
    }
}
