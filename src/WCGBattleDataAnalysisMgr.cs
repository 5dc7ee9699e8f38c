/*
 * Collects one battle team's statistics for an analysis view: per-unit tallies for normal units
 * and heroes, per-resource totals and waste, a timeline of resource gains, and the costs and
 * durations of completed operations. The constructor subscribes to the team's hero-state,
 * card-production and resource-count events, so production counts and resource totals fill in as
 * the battle runs. Combat values arrive through addActorDataVal, and waste, creep income and
 * operations through their own add methods. Each unit or resource keeps a float list with one slot
 * per analysis enum value, indexed by casting the enum to int. Readers go through getDataVal,
 * which derives composite values such as total damage or spending from the stored slots on each
 * call.
 */
using System;
using System.Collections.Generic;

public class WCGBattleDataAnalysisMgr
{
    /// <summary>
    /// Slot counts for the per-resource and per-unit float lists; each list is allocated at this
    /// length so any member of the matching enum, cast to int, can index it.
    /// </summary>
    public static readonly int g_ResourceDataTypeCount = Enum.GetValues(typeof(EWCGResourceDataAnalysisType)).Length;
    public static readonly int g_ActorDataTypeCount = Enum.GetValues(typeof(EWCGActorDataAnalysisType)).Length;

    /// <summary>
    /// 资源来源数据存储类型
    /// </summary>
    public class ResourceSourceData
    {
        WCGResourceSourcesType _m_eSourceType;
        EWCGResouceType _m_eResType;
        float _m_fValue;
        long _m_lTimeLine;

        public ResourceSourceData( EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType )
        {
            _m_eSourceType = _sourceType;
            _m_eResType = _type;
            _m_fValue = _value;
            // The record is stamped with the battle's process time at creation, so records carry
            // the time at which they were added.
            _m_lTimeLine = _AWCGGStageBattle.instance.BattleMgr.battleProcessTime;
        }

        public string getData()
        {
            // Produces one tab-separated line that starts with a newline, so appending records
            // back to back gives one record per line. The resource name is translated from the key
            // "#*" plus the enum member's name. The timeline is divided by 1000 with integer
            // truncation, so 65432 becomes 65.
            return "\n" + WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _m_eResType) + "\t" + _m_fValue + "\t" + _m_lTimeLine / 1000 + "\t" + _m_eSourceType;
        }


    }

    /// <summary>
    /// 某一类型资源的资源解析类
    /// </summary>
    public class ResourceBattleData
    {

        /// <summary>
        /// One float per EWCGResourceDataAnalysisType slot; waste is kept outside the list and only
        /// enters the figures through AllResGet.
        /// </summary>
        List<float> _m_fDataList;
        float _m_fWasteData;
        protected internal ResourceBattleData()
        {
            // A zero-filled list of full length, so _addDataVal can add into any slot without
            // prior setup.
            _m_fDataList = new List<float>( new float[g_ResourceDataTypeCount] );
            _m_fWasteData = 0;
        }

        /// <summary>
        /// Wraps a list supplied by the caller, which must already hold a slot for every analysis
        /// type the readers will ask for.
        /// </summary>
        protected internal ResourceBattleData(List<float> _dataList,float _resAbout)
        {
            _m_fDataList = _dataList;
        }

        public float AllResGet
        {
            // Everything the team received: recorded waste plus TOTALNUM, so 30 wasted and 200
            // added gives 230.
            get { return _m_fWasteData + getDataVal( EWCGResourceDataAnalysisType.TOTALNUM ); }
        }

        public float WasteData
        {
            get { return _m_fWasteData; }
        }

        public float ResUtilization
        {
            // Share of the added total that has been spent, so a CUR_NUM of 50 against a TOTALNUM
            // of 200 gives 0.75. With TOTALNUM at 0 the float division yields infinity or NaN
            // rather than an exception.
            get { return 1 - getDataVal( EWCGResourceDataAnalysisType.CUR_NUM ) / getDataVal( EWCGResourceDataAnalysisType.TOTALNUM ); }
        }

        public float ResAbout
        {
            get { return 0; }
        }

        protected internal void _addDataVal( EWCGResourceDataAnalysisType _type, float _value )
        {
            // Accumulates into the slot; used for running counters such as TOTALNUM and CREEPSNUM.
            _m_fDataList[ (int)_type ] = _m_fDataList[ (int)_type ] + _value;
        }

        protected internal void _updateDataVal( EWCGResourceDataAnalysisType _type, float _value )
        {
            // Overwrites the slot; used for CUR_NUM, which mirrors the live amount rather than a
            // running sum.
            _m_fDataList[ (int)_type ] = _value;
        }

        protected internal void _addWasteData( float _value )
        {
            _m_fWasteData += _value;
        }

        public float getDataVal( EWCGResourceDataAnalysisType _type )
        {
            // UTILIZATION is never stored; it is computed on every read, the same way as
            // ResUtilization.
            if( _type == EWCGResourceDataAnalysisType.UTILIZATION )
            {
                return 1 - getDataVal( EWCGResourceDataAnalysisType.CUR_NUM ) / getDataVal( EWCGResourceDataAnalysisType.TOTALNUM );
            }

            return _m_fDataList[ (int)_type ];
        }
    }

    /// <summary>
    /// 某一类型的单位的解析类的基类
    /// </summary>
    public abstract class ActorBattleData
    {
        protected WCGBattleDataAnalysisMgr _m_sdataAnalysisMgr;
        /// <summary>
        /// Per-unit slots indexed by EWCGActorDataAnalysisType. Composite types such as TOTALDAMAGE
        /// are computed in the subclasses from other slots rather than read from here.
        /// </summary>
        protected List<float> _m_fDataList;
        protected WCGActorRefObj _m_sActorData;
        /// <summary>
        /// The level passed in at construction; LevelInfo may describe level 1 instead when this
        /// level is absent from the unit's ref data.
        /// </summary>
        int _m_iLevel;
        protected WCGActorLevel _m_sLevelInfo;
        protected long _m_lActorID;

        /// <summary>
        /// 抽象的获取解析类型的方法，因为不同的类别所获取的列表不同
        /// </summary>
        public abstract float getDataVal( EWCGActorDataAnalysisType _type );

        public string ActorName
        {
            // Display name translated through the text table from the ref's name key.
            get { return WCGSingleton<WCGTextTranslate>.instance.getLanguage( _m_sActorData.name ); }
        }

        public WCGActorLevel LevelInfo
        {
            get { return _m_sLevelInfo; }
        }

        public WCGBattleDataAnalysisMgr DataAnalysisMgr
        {
            get { return _m_sdataAnalysisMgr; }
        }

        public long ID
        {
            get { return _m_lActorID; }
        }

        public int ActorLevel
        {
            get { return _m_iLevel; }
        }

        /// <summary>
        /// Builds an entry from a live ref. When the requested level has no data it logs an error
        /// and falls back to level 1 info, so LevelInfo is null only if level 1 is missing too.
        /// </summary>
        protected internal ActorBattleData(WCGActorRefObj _actorRef, int _level, WCGBattleDataAnalysisMgr _dataAnalysisMgr)
        {
            _m_sActorData = _actorRef;
            _m_lActorID = _actorRef.id;
            _m_iLevel = _level;
            _m_sLevelInfo = _m_sActorData.GetLevelInfo( _level );

            if (_m_sLevelInfo == null)
            {
                UnityEngine.Debug.LogError("客户端本地没有Level :" + _level + "的Actor数据，Acotr id 为:" + _m_lActorID);
                _m_sLevelInfo = _m_sActorData.GetLevelInfo(1);
            }

            _m_fDataList = new List<float>( new float[g_ActorDataTypeCount] );
            _m_sdataAnalysisMgr = _dataAnalysisMgr;
        }

        /// <summary>
        /// Builds an entry from an actor id and a prepared slot list, looking up the ref in the
        /// global actor map. The same level-1 fallback applies, while ActorLevel keeps the
        /// requested level.
        /// </summary>
        protected internal ActorBattleData(long _actorID, int _level, List<float> _dataList, WCGBattleDataAnalysisMgr _dataAnalysisMgr)
        {
            _m_lActorID = _actorID;
            _m_iLevel = _level;
            _m_sActorData = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef( _actorID );
            _m_sLevelInfo = _m_sActorData.GetLevelInfo( _level );

            if( _m_sLevelInfo == null )
            {
                UnityEngine.Debug.LogError( "客户端本地没有服务器发的Level :" + _level + "的Actor数据，Acotr id 为:" + _m_lActorID );
                _m_sLevelInfo = _m_sActorData.GetLevelInfo( 1 );
            }
            _m_fDataList = _dataList;
            _m_sdataAnalysisMgr = _dataAnalysisMgr;
        }

        /// <summary>
        /// Adds into a stored slot; the manager passes production, damage and other counters
        /// through here.
        /// </summary>
        protected internal void _addDataVal( EWCGActorDataAnalysisType _type, float _value )
        {
            _m_fDataList[ (int)_type ] = _m_fDataList[ (int)_type ] + _value;
        }

        /// <summary>
        /// Returns the produce_cost of the first entry whose resource type matches, or 0 when none
        /// matches. A list holding only a gold cost of 50 gives 50 for GOLD and 0 for ROUGH.
        /// </summary>
        protected float _getCostWithResType( List< WCGActorCost > produceCostList, EWCGResouceType _Type )
        {
            WCGActorCost _cost;
            for( int i = 0; i < produceCostList.Count; i++ )
            {
                _cost = produceCostList[ i ];
                if( _cost.cost_resource_type == _Type )
                {
                    return _cost.produce_cost;
                }

            }

            return 0;
        }
    }

    /// <summary>
    /// 普通单位的解析类
    /// </summary>
    public class NormalActorBattleData : ActorBattleData
    {
        public NormalActorBattleData( WCGActorRefObj _actorRef, int _level, WCGBattleDataAnalysisMgr _dataAnalysisMgr )
            : base( _actorRef, _level, _dataAnalysisMgr )
        {

        }

        public NormalActorBattleData( long _actorID, int _level, List<float> _dataList, WCGBattleDataAnalysisMgr _dataAnalysisMgr )
            : base( _actorID, _level, _dataList, _dataAnalysisMgr )
        {

        }
        /// <summary>
        /// Normal units derive each sum from its parts on every call. Composite types recurse into
        /// this method, so their own slots are never read.
        /// </summary>
        public override float getDataVal( EWCGActorDataAnalysisType _type )
        {
            if( _type == EWCGActorDataAnalysisType.TOTALDAMAGE )
            {
                return getDataVal( EWCGActorDataAnalysisType.BEDODGE ) + getDataVal( EWCGActorDataAnalysisType.CRIT ) + getDataVal( EWCGActorDataAnalysisType.NORMAL_ATTACK );
            }

            if( _type == EWCGActorDataAnalysisType.DAMAGE )
            {
                return getDataVal( EWCGActorDataAnalysisType.BE_PARRY_DAMAGE ) + getDataVal( EWCGActorDataAnalysisType.BE_SHIELD_OFFSET ) + getDataVal( EWCGActorDataAnalysisType.REMOVE_BLOOD );
            }

            if( _type == EWCGActorDataAnalysisType.TOTALINJURED )
            {
                return getDataVal( EWCGActorDataAnalysisType.DODGE ) + getDataVal( EWCGActorDataAnalysisType.BECRIT ) + getDataVal( EWCGActorDataAnalysisType.BE_NORMAL_ATTACK );
            }

            if( _type == EWCGActorDataAnalysisType.INJURED )
            {
                return getDataVal( EWCGActorDataAnalysisType.PARRY_DAMAGE ) + getDataVal( EWCGActorDataAnalysisType.SHIELD_OFFSET ) + getDataVal( EWCGActorDataAnalysisType.BE_REMOVE_BLOOD );
            }

            if( _type == EWCGActorDataAnalysisType.ACTOR_GOLD_COST )
            {
                // Spending is the per-unit production cost from the level data times the number
                // produced, so a gold cost of 50 with 3 units produced gives 150.
                return _m_sLevelInfo == null ? 0 :_getCostWithResType( _m_sLevelInfo.produce_cost, EWCGResouceType.GOLD ) *  getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM );
            }

            if( _type == EWCGActorDataAnalysisType.ACTOR_ROUGH_COST )
            {
                return _m_sLevelInfo == null ? 0 : _getCostWithResType( _m_sLevelInfo.produce_cost, EWCGResouceType.ROUGH ) * getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM );
            }

            if( _type == EWCGActorDataAnalysisType.UNIT_SURVIVAL_TIME )
            {
                // Returns 0 when level data is missing. Otherwise it adds 1 to the stored value
                // while the team's actor manager counts at least one actor of the level's
                // condition_actor.
                return _m_sLevelInfo == null ? 0 : _m_sdataAnalysisMgr._m_tTeam.ActorMgr.GetActorCount( _m_sLevelInfo.condition_actor ) > 0 ? _m_fDataList[ (int)_type ] + 1 : _m_fDataList[ (int)_type ];
            }

            return _m_fDataList[ (int)_type ];
        }

    }

    /// <summary>
    /// 英雄单位的解析类
    /// </summary>
    public class HeroActorBattleData : ActorBattleData
    {
        public HeroActorBattleData( WCGActorRefObj _actorRef, int _level, WCGBattleDataAnalysisMgr _dataAnalysisMgr )
            : base( _actorRef, _level, _dataAnalysisMgr )
        {

        }

        public HeroActorBattleData( long _actorID, int _level, List<float> _dataList, WCGBattleDataAnalysisMgr _dataAnalysisMgr )
            : base( _actorID, _level, _dataList, _dataAnalysisMgr )
        {

        }
        /// <summary>
        /// Uses the same composite sums as normal units. Hero spending is based on hero_relive_cost
        /// instead of produce_cost, multiplied by the count of completed revivals recorded as
        /// ACTOR_PRODUCE_NUM.
        /// </summary>
        public override float getDataVal( EWCGActorDataAnalysisType _type )
        {
            if( _type == EWCGActorDataAnalysisType.TOTALDAMAGE )
            {
                return getDataVal( EWCGActorDataAnalysisType.BEDODGE ) + getDataVal( EWCGActorDataAnalysisType.CRIT ) + getDataVal( EWCGActorDataAnalysisType.NORMAL_ATTACK );
            }

            if( _type == EWCGActorDataAnalysisType.DAMAGE )
            {
                return getDataVal( EWCGActorDataAnalysisType.BE_PARRY_DAMAGE ) + getDataVal( EWCGActorDataAnalysisType.BE_SHIELD_OFFSET ) + getDataVal( EWCGActorDataAnalysisType.REMOVE_BLOOD );
            }

            if( _type == EWCGActorDataAnalysisType.TOTALINJURED )
            {
                return getDataVal( EWCGActorDataAnalysisType.DODGE ) + getDataVal( EWCGActorDataAnalysisType.BECRIT ) + getDataVal( EWCGActorDataAnalysisType.BE_NORMAL_ATTACK );
            }

            if( _type == EWCGActorDataAnalysisType.INJURED )
            {
                return getDataVal( EWCGActorDataAnalysisType.PARRY_DAMAGE ) + getDataVal( EWCGActorDataAnalysisType.SHIELD_OFFSET ) + getDataVal( EWCGActorDataAnalysisType.BE_REMOVE_BLOOD );
            }

            if( _type == EWCGActorDataAnalysisType.ACTOR_GOLD_COST )
            {
                return _m_sLevelInfo == null ? 0 :_getCostWithResType( _m_sLevelInfo.hero_relive_cost, EWCGResouceType.GOLD ) * getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM );
            }

            if( _type == EWCGActorDataAnalysisType.ACTOR_ROUGH_COST )
            {
                return _m_sLevelInfo == null ? 0 : _getCostWithResType( _m_sLevelInfo.hero_relive_cost, EWCGResouceType.ROUGH ) * getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM );
            }

            if( _type == EWCGActorDataAnalysisType.UNIT_SURVIVAL_TIME )
            {
                // Heroes always get 1 added to the stored value, with no team count check.
                return _m_fDataList[ (int)_type ] + 1;
            }
            return _m_fDataList[ (int)_type ];
        }
    }

    /// <summary>
    /// 一次完成的操作的解析数据: costs are kept in hundredths and the time in seconds, the units that
    /// the analysis window's sum row reads.
    /// </summary>
    public class OperationCompleteData
    {
        WCGActorOperation _m_sOperation;
        /// <summary>
        /// One long per EWCGOperationDataAnalysisType; integer storage keeps the team sums exact.
        /// </summary>
        long[] _m_lDataList = new long[ Enum.GetValues( typeof( EWCGOperationDataAnalysisType ) ).Length ];
        WCGBattleDataAnalysisMgr _m_sdataAnalysisMgr;

        protected internal OperationCompleteData( WCGActorOperation _operation, long _timeMS, WCGBattleDataAnalysisMgr _dataAnalysisMgr )
        {
            _m_sOperation = _operation;
            _m_sdataAnalysisMgr = _dataAnalysisMgr;
            // A null cost list leaves both costs at 0, and entries for the same resource add up,
            // so gold costs of 25 and 10 store 3500. Resource types other than gold and rough are
            // ignored.
            for( int i = 0; _operation.cost_condition_list != null && i < _operation.cost_condition_list.Count; i++ )
            {
                WCGActorCost _cost = _operation.cost_condition_list[ i ];
                if( _cost.cost_resource_type == EWCGResouceType.GOLD )
                    _m_lDataList[ (int)EWCGOperationDataAnalysisType.OPERATION_GOLD_COST ] += _cost.produce_cost * 100L;
                else if( _cost.cost_resource_type == EWCGResouceType.ROUGH )
                    _m_lDataList[ (int)EWCGOperationDataAnalysisType.OPERATION_ROUGH_COST ] += _cost.produce_cost * 100L;
            }
            // Stored as whole seconds with truncation, so 125400 becomes 125.
            _m_lDataList[ (int)EWCGOperationDataAnalysisType.TIME ] = _timeMS / 1000;
        }

        public string OperationName { get { return _m_sOperation.operation_introduce; } }
        public WCGGSpriteIndex OperationSpriteIndex { get { return _m_sOperation.icon; } }

        public long getDataVal( EWCGOperationDataAnalysisType _type )
        {
            return _m_lDataList[ (int)_type ];
        }

        public string getData( EWCGOperationDataAnalysisType _type )
        {
            if( _type == EWCGOperationDataAnalysisType.TIME )
            {
                // Minutes and seconds padded to two digits, so 125 gives 02:05; minutes are not
                // wrapped into hours.
                return string.Format( "{0:D2}:{1:D2}", getDataVal( _type ) / 60L, getDataVal( _type ) % 60L );
            }
            // Costs are divided back by 100 with integer truncation, so 3500 prints 35.
            return ( getDataVal( _type ) / 100L ).ToString();
        }

        /// <summary>
        /// This operation's share of the team's sum, 0 when the sum is 0.
        /// </summary>
        public float getDataValPrecent( EWCGOperationDataAnalysisType _type )
        {
            // The sum is recomputed from the manager's full list on each call; 3500 against a sum
            // of 14000 gives 0.25.
            long _sum = _m_sdataAnalysisMgr.getOperationSumWithType( _type );
            return _sum == 0 ? 0 : (float)getDataVal( _type ) / _sum;
        }
    }

    /// <summary>
    /// Normal units and heroes sit in separate lists. The paths that create entries search by ref
    /// id first, while addActorDataItem and addHeroDataItem append without checking.
    /// </summary>
    List< ActorBattleData > _m_lActorBatttleDataList;//正常单位的数据容器
    List< ActorBattleData > _m_lHeroBatttleDataList;//英雄单位的数据容器
    /// <summary>
    /// Indexed by casting EWCGResouceType to int and filled once in the constructor.
    /// </summary>
    List< ResourceBattleData > _m_lResourceBatttleDataList;//资源数据的容器
    WCGBattleTeam _m_tTeam;//所属的战斗队伍

    List< ResourceSourceData > _m_lResourceSourceDataList;//某一类型的资源来源容器
    /// <summary>
    /// Sized to EWCGBattlePlayerDataAnalysisType and read by getPlayerDataWithType.
    /// </summary>
    long[] _m_lPlayerDataList = new long[ Enum.GetValues( typeof( EWCGBattlePlayerDataAnalysisType ) ).Length ];//玩家数据
    public WCGBattleDataAnalysisMgr( WCGBattleTeam _team )
    {
        _m_tTeam = _team;
        _m_lActorBatttleDataList = new List<ActorBattleData>();
        _m_lHeroBatttleDataList = new List<ActorBattleData>();
        _m_lResourceBatttleDataList = new List<ResourceBattleData>();
        _m_lResourceSourceDataList = new List<ResourceSourceData>();
        // One resource entry per EWCGResouceType value must exist before the resource handlers
        // below run, since they index this list directly.
        for (int i = 0; i < Enum.GetValues(typeof(EWCGResouceType)).Length; i++)
        {
            _m_lResourceBatttleDataList.Add( new ResourceBattleData() );
        }

        // These subscriptions connect the team's managers to this collector: hero revivals and
        // finished card productions raise production counts, and resource changes update the
        // totals.
        _m_tTeam.heroMgr.onHeroStateChg += _addHeroProduceNum;
        _m_tTeam.CardMgr.onProductDone += addActorProduceNum;
        _m_tTeam.ResourceMgr.onResourceCountChg += _updateResourceNumCur;
    }

    List< OperationCompleteData > _m_lOperationDataList = new List<OperationCompleteData>();//完成的操作的数据容器
    public List<OperationCompleteData> OperationDataList
    {
        get { return _m_lOperationDataList; }
    }

    /// <summary>
    /// 记录一次完成的操作
    /// </summary>
    public void addOperationCompleteData( WCGActorOperation _operation, long _timeMS )
    {
        // Each completed operation is kept as its own record, with its costs and time converted at
        // construction.
        _m_lOperationDataList.Add( new OperationCompleteData( _operation, _timeMS, this ) );
    }

    /// <summary>
    /// 获取所有完成的操作某个解析类型的总和
    /// </summary>
    public long getOperationSumWithType( EWCGOperationDataAnalysisType _type )
    {
        long _sum = 0;
        for( int i = 0; i < _m_lOperationDataList.Count; i++ )
        {
            // Linear over all recorded operations; getDataValPrecent calls this once for every
            // operation it is asked about.
            _sum += _m_lOperationDataList[ i ].getDataVal( _type );
        }
        return _sum;
    }

    public List<ActorBattleData> ActorBattelDataList
    {
        get { return _m_lActorBatttleDataList; }
    }

    public List<ActorBattleData> HeroBattelDataList
    {
        get { return _m_lHeroBatttleDataList; }
    }

    public List<ResourceBattleData> ResourceBattelDataList
    {
        get { return _m_lResourceBatttleDataList; }
    }

    /// <summary>
    /// 添加某一个正常单位的解析数据
    /// </summary>
    public void addActorDataItem( ActorBattleData _data )
    {
        _m_lActorBatttleDataList.Add( _data );
    }

    /// <summary>
    /// 添加某一个英雄单位的解析数据
    /// </summary>
    public void addHeroDataItem(ActorBattleData _data)
    {
        _m_lHeroBatttleDataList.Add( _data );
    }

    /// <summary>
    /// 更新资源的解析数据
    /// </summary>
    public void UpdataResDataItem( ResourceBattleData _data,int _index)
    {
        // Replaces the entry at a position, so _index must lie within the list built by the
        // constructor.
        _m_lResourceBatttleDataList[_index] = _data;
    }


    /// <summary>
    /// 添加资源来源解析数据
    /// </summary>
    /// <param name="_type">资源类型</param>
    /// <param name="_value">资源数量</param>
    /// <param name="_sourceType">资源来源方式</param>
    public void addResourceSourceData( EWCGResouceType _type, float _value, WCGResourceSourcesType _sourceType )
    {
        // Appended in call order; debugRes writes the records out in the same order.
        _m_lResourceSourceDataList.Add( new ResourceSourceData( _type, _value, _sourceType ) );
    }

    /// <summary>
    /// 添加资源浪费数据
    /// </summary>
    /// <param name="_type">资源类型</param>
    /// <param name="_value">浪费数量</param>
    public void addWasteResData( EWCGResouceType _type, float _value )
    {
        // Waste does not touch TOTALNUM or CUR_NUM, so it affects AllResGet but not utilization.
        if( (int)_type > _m_lResourceBatttleDataList.Count || _m_lResourceBatttleDataList == null )
        {
            return;
        }

        _m_lResourceBatttleDataList[ (int)_type ]._addWasteData( _value );
    }

    /// <summary>
    /// Handler for the resource manager's change event.
    /// </summary>
    void _updateResourceNumCur(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue )
    {
        if( (int)_type > _m_lResourceBatttleDataList.Count || _m_lResourceBatttleDataList == null )
        {
            return;
        }

        // Only additions grow TOTALNUM, so it counts everything gained, while spending lowers only
        // CUR_NUM. If the current amount is 40 and 10 is added, TOTALNUM grows by 10 and CUR_NUM
        // becomes 50.
        if( _chgType == EWCGResourceTipType.ADD )
        {
            _m_lResourceBatttleDataList[ (int)_type ]._addDataVal( EWCGResourceDataAnalysisType.TOTALNUM, _chgValue );
        }
        _m_lResourceBatttleDataList[ (int)_type ]._updateDataVal( EWCGResourceDataAnalysisType.CUR_NUM, _curValue );
    }

    /// <summary>
    /// 添加从野怪获取资源的数量
    /// </summary>
    public void addGetCreepsResNum( EWCGResouceType _type, float _value )
    {
        if( _m_lResourceBatttleDataList == null || (int)_type > _m_lResourceBatttleDataList.Count || _m_lResourceBatttleDataList == null )
        {
            return;
        }

        // Creep income goes to the CREEPSNUM slot only; TOTALNUM changes come only from the
        // resource event handler.
        _m_lResourceBatttleDataList[ (int)_type ]._addDataVal( EWCGResourceDataAnalysisType.CREEPSNUM, _value );
    }

    /// <summary>
    /// 添加正常单位的生产数据
    /// </summary>
    public void addActorProduceNum( WCGActorCardMgr.CardProduce _produce )
    {
        // Handler for finished card productions.
        if( _produce == null )
        {
            return;
        }

        if( _m_lActorBatttleDataList == null )
        {
            return;
        }

        for( int i = 0; i < _m_lActorBatttleDataList.Count; i++ )
        {
            ActorBattleData _data = _m_lActorBatttleDataList[ i ];
            // Entries are matched by ref id alone, so the stored level is the one seen when the
            // entry was first created.
            if( _data.ID == _produce.ActorData.id )
            {
                _data._addDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM, 1 );
                return;
            }

        }

        // The first production of this unit creates its entry, with the count starting at 1.
        ActorBattleData _item = new NormalActorBattleData( _produce.ActorData, _produce.level, this );
        _item._addDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM, 1 );
        _m_lActorBatttleDataList.Add( _item );
    }

    void _addHeroProduceNum(EWCGHeroState _lstState, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        if( _heroInfo == null )
        {
            return;
        }

        // Counts only the change from RELIVE_ING to CAN_DISPATCH, which marks a finished revival;
        // all other state changes are ignored.
        if( _lstState != EWCGHeroState.RELIVE_ING || _heroInfo.heroState != EWCGHeroState.CAN_DISPATCH )
        {
            return;
        }

        if( _m_lHeroBatttleDataList == null )
        {
            return;
        }

        for( int i = 0; i < _m_lHeroBatttleDataList.Count; i++ )
        {
            ActorBattleData _data = _m_lHeroBatttleDataList[ i ];
            if( _data.ID == _heroInfo.actorRef.id )
            {
                _data._addDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM, 1 );
                return;
            }

        }

        ActorBattleData _item = new HeroActorBattleData( _heroInfo.actorRef, _heroInfo.level, this );
        _item._addDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM, 1 );
        _m_lHeroBatttleDataList.Add( _item );
    }

    /// <summary>
    /// Unit types other than NORMAL and HERO have no list, and callers treat the null as nothing to
    /// record or sum.
    /// </summary>
    List<ActorBattleData> _getCorrectList(EWCGActorType _type)
    {
        if( _type == EWCGActorType.NORMAL )
        {
            return _m_lActorBatttleDataList;
        }
        else if( _type == EWCGActorType.HERO )
        {
            return _m_lHeroBatttleDataList;
        }

        return null;
    }
    /// <summary>
    /// 统一的添加单位的解析数据方法，Actor服用WCGActorLogic的方法
    /// </summary>
    public void addActorDataVal( WCGActorLogic _logic, EWCGActorDataAnalysisType _type, float _value )
    {
        // Refs with should_be_statistics unset are never recorded.
        if( !_logic.ActorRef.should_be_statistics )
        {
            return;
        }

        List<ActorBattleData> _dataList = _getCorrectList( _logic.ActorRef.actor_type );

        ActorBattleData _data = null;
        if( _dataList == null )
        {
            return;
        }

        for( int i = 0; i < _dataList.Count; i++ )
        {
            _data = _dataList[ i ];
            if( _data.ID == _logic.ActorRef.id )
            {
                _data._addDataVal( _type, _value );
                // Listeners are told after every value recorded here; production counting does not
                // raise this notification.
                _onBattleDataChg();
                return;
            }
        }

        // No entry exists yet for this id, so one of the subclass matching the actor type is
        // created and seeded with this first value.
        if( _logic.ActorRef.actor_type == EWCGActorType.NORMAL )
        {
            _data = new NormalActorBattleData( _logic.ActorRef, _logic.level, this );
        }
        else if( _logic.ActorRef.actor_type == EWCGActorType.HERO )
        {
            _data = new HeroActorBattleData( _logic.ActorRef, _logic.level, this );
        }

        if( _data == null )
        {
            return;
        }

        _data._addDataVal( _type, _value );

        _dataList.Add( _data );
        _onBattleDataChg();
    }

    /// <summary>
    /// 单位解析数据变化时通知
    /// </summary>
    public Action battleDataChgAction;

    /// <summary>
    /// Invokes the delegate only when listeners are attached.
    /// </summary>
    void _onBattleDataChg()
    {
        if( battleDataChgAction != null )
        {
            battleDataChgAction();
        }
    }


    /// <summary>
    /// Logs an error and returns null when the index is beyond the list.
    /// </summary>
    ResourceBattleData _getResourceDataValueWithLogic( EWCGResouceType _type )
    {
        if( (int)_type > _m_lResourceBatttleDataList.Count )
        {
            UnityEngine.Debug.LogError( "Can not find ResourceData With ResourceType:" + _type );
            return null;
        }

        return _m_lResourceBatttleDataList[ (int)_type ];
    }


    ActorBattleData _getActorDataValueWithLogic(WCGActorLogic _logic)
    {
        if( _logic == null )
        {
            return null;
        }
        List<ActorBattleData> _dataList = _getCorrectList( _logic.ActorRef.actor_type );
        if( _dataList == null )
        {
            return null;
        }

       
        for( int i = 0; i < _dataList.Count; i++ )
        {
            ActorBattleData _data = _dataList[ i ];
            if( _data.ID == _logic.ActorRef.id )
            {
                return _data;
            }
        }

        // A unit with no recorded data is logged as an error, and GetActorDataValue then returns
        // 0.
        UnityEngine.Debug.LogError("Can not find ActorData with LogicID: " + _logic.ActorRef.id);
        return null;
    }

    /// <summary>
    /// 获取某一种类型下某个解析类型的总和
    /// </summary>
    public float getActorDateSumWithType( EWCGActorType _Actortype, EWCGActorDataAnalysisType _dataType )
    {
        float _sum = 0;

        List<ActorBattleData> _dataList = _getCorrectList( _Actortype );

        if( _dataList == null )
        {
            return _sum;
        }

        for( int i = 0; i < _dataList.Count; i++ )
        {
            // Each entry goes through getActorDataValue, so LEVEL sums the unit levels and
            // composite types are derived per unit before summing.
            _sum += getActorDataValue( _dataList[ i ], _dataType );
        }

        return _sum;
    }

    /// <summary>
    /// 获取所有单位(士兵与英雄)某个解析类型的总和
    /// </summary>
    public float getAllActorSumDataWithType( EWCGActorDataAnalysisType _dataType )
    {
        return getActorDateSumWithType( EWCGActorType.NORMAL, _dataType ) + getActorDateSumWithType( EWCGActorType.HERO, _dataType );
    }

    /// <summary>
    /// 获取玩家某项数据; the client records none of them, so each stays 0.
    /// </summary>
    public long getPlayerDataWithType( EWCGBattlePlayerDataAnalysisType _type )
    {
        return _m_lPlayerDataList[ (int)_type ];
    }

    /// <summary>
    /// 获取某一个类型资源的解析值
    /// </summary>
    public int getResDataSumWithDataType( EWCGResouceType _type )
    {
        if( _m_lResourceBatttleDataList == null )
        {
            return 0;
        }


        ResourceBattleData _data = null;
        // Out-of-range types yield 0 rather than an exception.
        if( (int)_type < _m_lResourceBatttleDataList.Count )
        {
            _data = _m_lResourceBatttleDataList[ (int)_type ];
        }

        if( _data == null )
        {
            return 0;
        }
        // Truncated to int, so 199.7 gives 199.
        return (int)_m_lResourceBatttleDataList[ (int)_type ].getDataVal( EWCGResourceDataAnalysisType.TOTALNUM );
    }


    public float getActorDataValue(ActorBattleData _data, EWCGActorDataAnalysisType _type)
    {
        if( _data == null )
        {
            return 0;
        }
        // NONE and LEVEL are no counted slots: the level is the unit's own.
        if( _type == EWCGActorDataAnalysisType.NONE || _type == EWCGActorDataAnalysisType.LEVEL )
        {
            return _type == EWCGActorDataAnalysisType.LEVEL ? _data.ActorLevel : 0;
        }
        return _data.getDataVal( _type );
    }

    public float GetActorDataValue(WCGActorLogic _logic ,EWCGActorDataAnalysisType _type)
    {
        // Reads directly through getDataVal, and returns 0 when the unit has no entry.
        ActorBattleData _data = _getActorDataValueWithLogic( _logic );

        if (_data == null)
        {
            return 0;
        }

        return _data.getDataVal( _type );
    }

    /// <summary>
    /// 获取某一种资源的解析值
    /// </summary>
    public float GetActorDataValue(EWCGResouceType _type,EWCGResourceDataAnalysisType _dataType)
    {
        ResourceBattleData _data = _getResourceDataValueWithLogic( _type );

        if( _data == null )
        {
            return 0;
        }

        return _data.getDataVal( _dataType );
    }

    public string debugTest(int _teamID)
    {
        // Builds a tab-separated text report: a header with the player's name, then one row per
        // normal unit, one per hero, and one per resource.
        string _test = "玩家名：" +  _AWCGGStageBattle.instance.BattleMgr.GetTeam( _teamID ).Player.playerName + "\n单位名称\tActorRefID\t"+
                        "承受总伤害\t承受伤害\t总生产数量\t总伤害\t伤害\t治疗量\t总金币花费"+
                        "\t总原石花费\t剩余数量";
        for (int i = 0; i < _m_lActorBatttleDataList.Count; i++)
        {
            ActorBattleData _data = _m_lActorBatttleDataList[i];
            // Normal rows end with the team's live count for the unit's level data; hero rows
            // below stop at the gold cost.
            _test = _test + "\n" + _data.ActorName + "\t" + _data.ID + "\t" +
            (int)_data.getDataVal( EWCGActorDataAnalysisType.TOTALINJURED ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.INJURED ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.TOTALDAMAGE ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.DAMAGE ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.HEAL ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.ACTOR_GOLD_COST ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.ACTOR_ROUGH_COST ) + "\t"
           + _m_tTeam.ActorMgr.GetActorCount( _data.LevelInfo ) ;
        }


        for (int i = 0; i < _m_lHeroBatttleDataList.Count; i++)
        {
            ActorBattleData _data = _m_lHeroBatttleDataList[i];
            _test = _test + "\n" + _data.ActorName + "\t" + _data.ID + "\t" +
            (int)_data.getDataVal( EWCGActorDataAnalysisType.TOTALINJURED ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.INJURED ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.ACTOR_PRODUCE_NUM ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.TOTALDAMAGE ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.DAMAGE ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.HEAL ) + "\t"
            + (int)_data.getDataVal( EWCGActorDataAnalysisType.ACTOR_GOLD_COST );
        }

        _test += "\n资源名称\t资源总量\t实际获得\t资源浪费\t资源利用率\t资源当前数量";

        // Utilization is formatted with the "p" percent format.
        for (int i = 0; i < _m_lResourceBatttleDataList.Count; i++)
        {
            ResourceBattleData _data = _m_lResourceBatttleDataList[i];
            // Resource names come from the translation key built from the enum value at index i,
            // so the list order must match the enum.
            _test = _test + "\n" + WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*" + (EWCGResouceType)i ) + "\t" +
            (int)_data.AllResGet + "\t" +
            (int)_data.getDataVal( EWCGResourceDataAnalysisType.TOTALNUM ) + "\t" +
            (int)_data.WasteData + "\t" +
            _data.ResUtilization.ToString("p") + "\t" +
            (int)_data.getDataVal( EWCGResourceDataAnalysisType.CUR_NUM );
        }
        return _test;
    }

    public void debugRes()
    {
        string _filePathName;
        // Writes to the configured output folder when it exists, otherwise under
        // persistentDataPath/WCGBattleLog, using a file name stamped to the second.
        if (System.IO.Directory.Exists(WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputPlayerResFilePath))
        {
            _filePathName = WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputPlayerResFilePath + "/playerResGet_" + System.DateTime.Now.ToString( "yy-MM-dd-HH-mm-ss" );
        }
        else
        {
            _filePathName = UnityEngine.Application.persistentDataPath + "/WCGBattleLog/playerResGet_" + System.DateTime.Now.ToString( "yy-MM-dd-HH-mm-ss" );
        }

        // An existing file with the same name is deleted first, so appending starts from an empty
        // file.
        if( System.IO.File.Exists( _filePathName ) )
        {
            System.IO.File.Delete( System.IO.Path.GetFullPath( _filePathName ) );
        }

        // The directory under persistentDataPath is created whichever base path was chosen.
        if( !System.IO.Directory.Exists( UnityEngine.Application.persistentDataPath + "/WCGBattleLog" ) )
        {
            System.IO.Directory.CreateDirectory( UnityEngine.Application.persistentDataPath + "/WCGBattleLog" );
        }

        for( int i = 0; i < _m_lResourceSourceDataList.Count; i++ )
        {
            // Each record begins with its own newline, so the file holds one record per line after
            // a leading empty line.
            System.IO.File.AppendAllText( _filePathName, _m_lResourceSourceDataList[i].getData() );
        }
    }

}
