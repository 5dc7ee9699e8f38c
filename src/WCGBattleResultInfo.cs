/*
 * Holds the numbers the settlement screen shows for one battle. RefreshCurInfo snapshots the
 * player's level, exp, summon score, grade, stars and legend score, and zeroes most gain totals.
 * OnGetBattleEnd records the camps and the surrendered teams. onGetBattleResult fills the
 * post-battle grade values and sorts reward items into exp, silver and guild-exp totals or a
 * display list, then moves guild bonuses out of those totals. The grade comparison methods need
 * both the before and after snapshots filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGBattleResultInfo{
    public WCGBattleResultInfo()
    {
    }

    public long lstPlayerLevel { get {return _m_lLstPlayerLevel;} }
    private long _m_lLstPlayerLevel;

    public long lstPlayerExp { get { return _m_lLstPlayerExp; } }
    private long _m_lLstPlayerExp;

    public long lstSummonScore { get { return _m_lLstSummonScore; } }
    private long _m_lLstSummonScore;

    /// <summary>
    /// Each real/src pair sums the count and the source count of matching reward items from
    /// onGetBattleResult, minus any guild bonus entries for the same reward.
    /// </summary>
    public long realAddExp { get { return _m_lRealAddExp; } }
    private long _m_lRealAddExp;

    public long srcAddExp { get { return _m_lSrcAddExp; } }
    private long _m_lSrcAddExp;

    public long realAddSilver { get { return _m_lRealAddSliver; } }
    private long _m_lRealAddSliver;

    public long srcAddSilver { get { return _m_lSrcAddSilver; } }
    private long _m_lSrcAddSilver;

    public long realAddGuildExp { get { return _m_lRealAddGuildExp; } }
    private long _m_lRealAddGuildExp;

    public long srcAddGuildExp{get { return _m_lSrcAddGuildExp; }}
    private long _m_lSrcAddGuildExp;

    public long realAddSummonScore { get { return _m_lRealAddSummonScore; } }
    private long _m_lRealAddSummonScore;

    public long srcAddSummonScore { get { return _m_lSrcAddSummonScore; } }
    private long _m_lSrcAddSummonScore;

    /// <summary>
    /// Guild bonus amounts are filled only from the guild-plus list of the result message.
    /// RefreshCurInfo resets them to zero.
    /// </summary>
    public long expGuildPlus { get {return _m_lExpGuildPlus;} }
    private long _m_lExpGuildPlus;

    public long silverGuildPlus { get {return _m_lSilverGuildPlus;} }
    private long _m_lSilverGuildPlus;

    public long guildExpGuildPlus { get { return _m_lGuildExpGuildPlus; } }
    private long _m_lGuildExpGuildPlus;

    public long lstGradeNum { get { return _m_lLstGradeNum; } }
    private long _m_lLstGradeNum;
    public int lstStarNum { get { return _m_iLstStarNum; } }
    private int _m_iLstStarNum;
    public long lstScoreNum { get { return _mlLstScoreNum; } }
    private long _mlLstScoreNum;
    /// <summary>
    /// Reads upgrade_star_honer from the grade config found at refresh time, and yields 0 when that
    /// lookup failed.
    /// </summary>
    public int lstGradeUpStar { get { return _m_lLstGradeRef == null ? 0 : _m_lLstGradeRef.upgrade_star_honer; } }
    private WCGGradesRefObj _m_lLstGradeRef;
    
    public long nowGradeNum { get { return _m_lNowGradeNum; } }
    private long _m_lNowGradeNum;
    public int nowStarNum { get { return _m_iNowStarNum; } }
    private int _m_iNowStarNum;
    public long nowScoreNum { get { return _m_lNowScoreNum; } }
    private long _m_lNowScoreNum;
    public int nowGradeUpStar { get { return _m_lNowGradeRef == null ? 0 : _m_lNowGradeRef.upgrade_star_honer; } }
    private WCGGradesRefObj _m_lNowGradeRef;


    public EWCGRoomType roomType { get { return _m_eRoomType; } }
    private EWCGRoomType _m_eRoomType;

    public bool IsReplay { get { return _m_bIsReplay; } }
    private bool _m_bIsReplay;

    public BattleResultCampInfo selfCamp { get { return _m_selfCamp; } }
    private BattleResultCampInfo _m_selfCamp;
    public BattleResultCampInfo enemyCamp { get { return _m_enemyCamp; } }
    private BattleResultCampInfo _m_enemyCamp;
    /// <summary>
    /// Teams resolved from the surrender IDs of the battle-end message. The list is null until that
    /// message is handled.
    /// </summary>
    public List<WCGBattleTeam> surrenderGroups { get { return _m_lSurrenderGroups; } }
    private List<WCGBattleTeam> _m_lSurrenderGroups;

    public long SummonId
    {
        get
        {
            return _m_lSummonId;
        }
    }

    private long _m_lSummonId;

    public bool SummonHasFull
    {
        get
        {
            return this._m_bSummonHasFull;
        }
    }

    private bool _m_bSummonHasFull;

    public List<ItemData> itemList { get { return _m_lItemList; } }
    private List<ItemData> _m_lItemList = new List<ItemData>();

    /// <summary>
    /// Compares only grade numbers: last 5 and now 6 gives UP, 6 to 5 gives DOWN, and star changes
    /// are ignored.
    /// </summary>
    public EWCGGradeChange getGradeChangedResult()
    {
        if(_m_lLstGradeNum == _m_lNowGradeNum){
            return EWCGGradeChange.NONE;
        }else if(_m_lLstGradeNum > _m_lNowGradeNum){
            return EWCGGradeChange.DOWN;
        }
        return EWCGGradeChange.UP;
    }

    /// <summary>
    /// Also true when only stars move. Grade 5 with stars going from 2 to 3 counts as changed,
    /// although getGradeChangedResult returns NONE.
    /// </summary>
    public bool isGradeChanged()
    {
        return _m_lLstGradeNum != _m_lNowGradeNum || _m_iLstStarNum != _m_iNowStarNum;
    }

    /// <summary>
    /// Called as a battle starts. A missing grade config is logged, not thrown, and leaves the ref
    /// null, so lstGradeUpStar then reads 0.
    /// </summary>
    public void RefreshCurInfo()
    {
        WCGPlayerInfo pifPlayerInfo = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;
        _m_lLstPlayerLevel = pifPlayerInfo[EWCGPlayerParam.LEVEL];  
        _m_lLstPlayerExp = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP);
        _m_lLstSummonScore = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.SUMMON_SCORE);
        _m_lLstGradeNum = pifPlayerInfo[EWCGPlayerParam.GRADES];
        _m_iLstStarNum = (int)pifPlayerInfo[EWCGPlayerParam.STARHONER];
        _mlLstScoreNum = pifPlayerInfo[EWCGPlayerParam.LEGENDSCORE];
        _m_lLstGradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lLstGradeNum);
        if(_m_lLstGradeRef == null){
            UnityEngine.Debug.LogError("Error，获取不到WCGGradesRefObj,grade: " + _m_lLstGradeNum);
        }
        
        
        // onGetBattleResult adds into these totals with +=, so without this reset a second battle
        // would add onto the first.
        _m_lRealAddExp = 0;
        _m_lSrcAddExp = 0;
        _m_lRealAddSliver = 0;
        _m_lSrcAddSilver = 0;
        _m_lRealAddGuildExp = 0;
        _m_lSrcAddGuildExp = 0;
        _m_lExpGuildPlus = 0;
        _m_lSilverGuildPlus = 0;
        _m_lGuildExpGuildPlus = 0;
        if(_m_lItemList == null){
            _m_lItemList = new List<ItemData>();
        }

        // Stores the HasFull result as of this refresh, not as of the result message.
        this._m_bSummonHasFull = WCGSingleton<SummonStoneMgr>.instance.HasFull();
    }
    public void OnPVEEnd()
    {
        this._m_bIsReplay = false;
    }
    public void OnReplayEnd(){
        this._m_bIsReplay = true;
    }
    public void OnGetBattleEnd(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_BattleEnd _msg)
    {
        this._m_bIsReplay = false;

        //阵营数据
        BattleResultCampInfo campData = null;
        // Each camp whose ID matches the local team's camp becomes selfCamp, and every other camp
        // overwrites enemyCamp. With more than two camps, only the last non-local one is kept.
        for(int i = 0; i < _msg.getCampList().Count; i++)
        {
            campData = new BattleResultCampInfo(_msg.getCampList()[i]);
            if(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID == campData.campId){
                this._m_selfCamp = campData;
            }else{
                this._m_enemyCamp = campData;
            }     
        }

        //最终投降的队伍IDList
        this._m_lSurrenderGroups = new List<WCGBattleTeam>();
        WCGBattleTeam battleTeam = null;
        for(int i = 0; i < _msg.getSurrenderGroupIds().Count; i++)
        {
            battleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_msg.getSurrenderGroupIds()[i]);
            // Group IDs that BattleMgr cannot resolve to a team are dropped, so the list can be
            // shorter than the ID list.
            if(battleTeam == null){
                continue;
            }
            this._m_lSurrenderGroups.Add(battleTeam);
        }

    }

    /// <summary>
    /// Adds into the totals that RefreshCurInfo zeroed. The item list is cleared first, then each
    /// reward is sorted. The guild-plus loop runs second because it subtracts from totals the first
    /// loop built.
    /// </summary>
    public void onGetBattleResult(ZALSALIO.p010_BattleOp.ZALSALIO_010_036_OnBattleResult _msg)
    {
        this._m_eRoomType = (EWCGRoomType)_msg.getRoomType();
        this._m_lSummonId = _msg.getSummonId();
        this._m_lRealAddSummonScore = _msg.getSummonScore();
        this._m_lSrcAddSummonScore = _msg.getSrcSummonScore();
        
        this._m_lNowGradeNum = _msg.getGrades();
        this._m_iNowStarNum = _msg.getStarhoner();
        this._m_lNowScoreNum = _msg.getLegendscore();
        this._m_lNowGradeRef = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lNowGradeNum);
        if(_m_lNowGradeRef == null){
            UnityEngine.Debug.LogError("Error，获取不到WCGGradesRefObj,grade: " + _m_lNowGradeNum);
        }
        
        this._m_lItemList.Clear();
        Common.ZALSALIO_UniformItemChg itemChgData = null;
        ItemData itemData = null;
        for(int i = 0 ;i < _msg.getItemList().Count; i++)
        {
            itemChgData = _msg.getItemList()[i];
            if(itemChgData == null)
            {
                continue;
            }

            itemData = new ItemData(itemChgData.getUniformId(), itemChgData.getCount(), itemChgData.getSrcCount());
            // Currency with subId 4 feeds the exp pair, currency with subId 3 feeds the silver
            // pair, and GUILD_EXP items feed the guild exp pair. Anything else is kept in itemList
            // for display.
            if(itemData.getItemType() == EWCGItemType.CURRENCY && (int)itemData.subId == 4)
            {
                _m_lRealAddExp += itemData.getCount();
                _m_lSrcAddExp += itemData.getSrcCount();
            }
            else if(itemData.getItemType() == EWCGItemType.CURRENCY && (int)itemData.subId == 3)
            {
                _m_lRealAddSliver += itemData.getCount();
                _m_lSrcAddSilver += itemData.getSrcCount();
            }
            else if(itemData.getItemType() == EWCGItemType.GUILD_EXP)
            {
                _m_lRealAddGuildExp += itemData.getCount();
                _m_lSrcAddGuildExp += itemData.getSrcCount();
            }
            else
            {
                _m_lItemList.Add(itemData);
            }
        }
        
        Common.ZALSALIO_UniformItem guildPlusItemData = null;
        for(int i = 0; i < _msg.getGuildPlusShowItemList().Count; i++)
        {
            guildPlusItemData = _msg.getGuildPlusShowItemList()[i];
            if(guildPlusItemData == null)
            {
                continue;
            }

            itemData = new ItemData(guildPlusItemData.getUniformId(), guildPlusItemData.getCount());
            // Each bonus entry moves its amount out of the matching real and src totals into the
            // guild-plus field. For example, an exp entry with source count 20 adds 20 to
            // expGuildPlus and lowers both exp totals by 20. Other item types are ignored.
            if(itemData.getItemType() == EWCGItemType.CURRENCY && (int)itemData.subId == 4)
            {
                _m_lExpGuildPlus += itemData.getSrcCount();
                _m_lSrcAddExp -= itemData.getSrcCount();
                _m_lRealAddExp -= itemData.getSrcCount();
            }
            else if(itemData.getItemType() == EWCGItemType.CURRENCY && (int)itemData.subId == 3)
            {
                _m_lSilverGuildPlus += itemData.getCount();
                _m_lSrcAddSilver -= itemData.getSrcCount();
                _m_lRealAddSliver -= itemData.getSrcCount();
            }
            else if(itemData.getItemType() == EWCGItemType.GUILD_EXP)
            {
                _m_lGuildExpGuildPlus += itemData.getCount();
                _m_lSrcAddGuildExp -= itemData.getSrcCount();
                _m_lRealAddGuildExp -= itemData.getSrcCount();
            }
            else{
                //未处理的ItemType
            }
        }
    }

    //-------------------------------------
    public class BattleResultCampInfo
    {
        public int campId;
        public int score;
        public List<BattleGroupInfo> battleTeamList;
        /// <summary>
        /// Copies the camp's ID and score, and builds one BattleGroupInfo per non-null group in
        /// message order.
        /// </summary>
        public BattleResultCampInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Camp _campData)
        {
            this.campId = _campData.getCampID();
            this.score = _campData.getScore();

            battleTeamList = new List<BattleGroupInfo>();
            ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Group teamData = null;
            for(int i = 0; i < _campData.getGroups().Count; i++)
            {
                teamData = _campData.getGroups()[i];
                if(teamData == null)
                {
                    continue;
                }
                this.battleTeamList.Add(new BattleGroupInfo(teamData));
            }
        }
    }

    /// <summary>
    /// Result row for one group. Its team comes from BattleMgr by group ID and may be null, which
    /// is logged but does not stop construction.
    /// </summary>
    public class BattleGroupInfo
    {
        public WCGBattleTeam team;
        public int groupId;
        public long grades;
        public int starHoner;
        public long legendscore;
        public int score;
        public bool isMvp;
        public long honorGetInfo;
        public float mvpScore;
        public BattleGroupInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Group _groupInfo)
        {
            this.groupId = _groupInfo.getGroupId();
            this.team = _AWCGGStageBattle.instance.BattleMgr.GetTeam(this.groupId);
            if(this.team == null)
            {
                UnityEngine.Debug.LogError("Error, 获取不到BattleTeam, groupId:  " + this.groupId);
            }

            this.grades = _groupInfo.getGrades();
            this.starHoner = _groupInfo.getStarhoner();
            this.legendscore = _groupInfo.getLegendscore();
            this.score = _groupInfo.getScore();
            // isMvp is true when getIsMVP returns 0, and false for any other value.
            this.isMvp = _groupInfo.getIsMVP() == 0 ? true : false;
            this.honorGetInfo = _groupInfo.getHonorInfo();
            this.mvpScore = _groupInfo.getMvpScore();
        }

        /// <summary>
        /// Treats honorGetInfo as a bit set indexed by the honor type's value. Type 3 tests mask
        /// 1&lt;&lt;3 = 8, so honorGetInfo 10 (binary 1010) gives 8, which is true, while 5 (binary
        /// 0101) gives 0, which is false.
        /// </summary>
        public bool havaHonorWithType(EWCGBattleSettlementHonor _honorType)
        {
            return (honorGetInfo &((long)1 << ((int)_honorType))) > 0;
        }
    }
}
