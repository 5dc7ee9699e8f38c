/*
 * Defines the tutorial condition types, each a small holder whose static readCond turns one config
 * string into its fields and whose conditionType reports its kind. Multi-field forms are split on
 * ':' and checked against a minimum field count first, while most single-value forms reject null
 * or empty input first. Wherever parsing can fail, the exception is caught, the offending string
 * is logged and null is returned, so callers see either a fully read object or null. Ranges are
 * built as WCGIntRange from a pair of min and max fields.
 */
using UnityEngine;
using System; 

/// <summary>
/// 达成指定成就次数.
/// </summary>
public class WCGTutorialConditionAchieveCounter : _AWCGBasicTutorialCondition
{
	/// <summary>
	/// Achievement id from the first field, parsed as a long so any 64-bit value fits.
	/// </summary>
	private long				_m_lAchieveId;
	private WCGIntRange 	_m_iRangeValue;
	
	public WCGTutorialConditionAchieveCounter()
	{
		
	}
	
	public long AchieveId
	{
		get { return _m_lAchieveId; }
	}

	public WCGIntRange RangeValue
	{
		get { return _m_iRangeValue; }
	}

	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.ACHIEVE_COUNTER; }
	}
	
	public static WCGTutorialConditionAchieveCounter readCond(string _str)
	{
		WCGTutorialConditionAchieveCounter _obj = new WCGTutorialConditionAchieveCounter();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		// Needs id, min and max; a fourth or later field is ignored.
		if (arrInfo.Length < 3) {
			Debug.LogError("条件配置错误 - ACTIVITY_COUNTER" +
				" example: enum:activityId:min:max"+
				" Error Str: " + _str );
			return null;
		}
		try {
			_obj._m_lAchieveId		= long.Parse(arrInfo[0]);
			// The range bounds come from the second and third fields, and anything WCGIntRange
			// throws for bad text is caught below.
			_obj._m_iRangeValue 	= new WCGIntRange(arrInfo[1], arrInfo[2]);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - ACTIVITY_COUNTER " +
				"  example: enum:activityId:min:max"+
				" Error Str: " + _str );
		}
		return null;
	}
}


/// <summary>
/// 达成指定活动次数.
/// </summary>
public class WCGTutorialConditionActivityCounter : _AWCGBasicTutorialCondition
{
	/// <summary>
	/// Activity id, parsed as a long from the first field.
	/// </summary>
	private long				_m_lActivityId;
    private WCGIntRange 		_m_iRangeValue;
	
	public WCGTutorialConditionActivityCounter()
	{
		
	}
	
	public long activityId
	{
		get { return _m_lActivityId; }
	}

	public WCGIntRange RangeValue
	{
		get { return _m_iRangeValue; }
	}

	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.ACTIVITY_COUNTER; }
	}
	
	public static WCGTutorialConditionActivityCounter readCond(string _str)
	{
		WCGTutorialConditionActivityCounter _obj = new WCGTutorialConditionActivityCounter();
		
		// Uses the same layout as the achievement counter: activityId:min:max.
		string[] arrInfo = _str.Split(new char[] { ':' });
		if (arrInfo.Length < 3) {
			Debug.LogError("条件配置错误 - ACTIVITY_COUNTER" +
				" example: enum:activityId:min:max"+
				" Error Str: " + _str );
			return null;
		}
		try {
			_obj._m_lActivityId		= long.Parse(arrInfo[0]);
			_obj._m_iRangeValue 	= new WCGIntRange(arrInfo[1], arrInfo[2]);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - ACTIVITY_COUNTER " +
				"  example: enum:activityId:min:max"+
				" Error Str: " + _str );
		}
		return null;
	}
}

/// <summary>
/// 依赖星期几.
/// </summary>
public class WCGTutorialConditionAssignDayOfWeek : _AWCGBasicTutorialCondition
{
	//依赖星期几
	private int					_m_iDayOfWeekValue;
	
	public WCGTutorialConditionAssignDayOfWeek()
	{
		
	}
	
	/// <summary>
	/// Bit value produced by readDayOfWeekBitValue from the configured text.
	/// </summary>
	public int dayOfWeekValue
	{
		get { return _m_iDayOfWeekValue; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.ASSIGN_DAY_OF_WEEK; }
	}
	
	public static WCGTutorialConditionAssignDayOfWeek readCond(string _str)
	{
		WCGTutorialConditionAssignDayOfWeek _obj = new WCGTutorialConditionAssignDayOfWeek();
		
		try {
			// The whole string, not a split field, goes to WCGResCommon.readDayOfWeekBitValue, and
			// its int result is stored as is.
			_obj._m_iDayOfWeekValue		= WCGResCommon.readDayOfWeekBitValue(_str);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - ASSIGN_DAY_OF_WEEK" +
			               " example: assign_day_of_week$DayOfWeek$DayOfWeek"+
			               " Error Str: " + _str );
		}
		return null;
	}
	
}


/// <summary>
/// 判定持续的buff层数区间.
/// </summary>
public class WCGTutorialConditionBufLayer : _AWCGBasicTutorialCondition
{
	/// <summary>
	/// Allowed buff layer count, read from the first two fields.
	/// </summary>
	private WCGIntRange			_m_iRangeBuffLayers;
	private long				_m_lBuffID;
	
	
	public WCGTutorialConditionBufLayer()
	{
		
	}
	
    /// <summary>
    /// buf的ID
    /// </summary>
	public long BuffID
	{
		get { return _m_lBuffID; }
	}
	
    /// <summary>
    /// 本方buff的层数
    /// </summary>
	public WCGIntRange RangeBuffLayers
	{
		get { return _m_iRangeBuffLayers; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.BUF_LAYER; }
	}
	
	public static WCGTutorialConditionBufLayer readCond(string _str)
	{
		WCGTutorialConditionBufLayer _obj = new WCGTutorialConditionBufLayer();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		// Three fields are required because the buff id follows the two range bounds.
		if (arrInfo.Length < 3) {
			Debug.LogError("条件配置错误 - BUF_LAYER" +
				" example: enum:min:max"+
				" Error Str: " + _str );
			return null;
		}
		try {
			// Field order is min, max, then buff id. For "1:3:2001", the layer range is built from
			// "1" and "3" and the buff id is 2001.
			_obj._m_iRangeBuffLayers = new WCGIntRange(arrInfo[0], arrInfo[1]);
			_obj._m_lBuffID = long.Parse(arrInfo[2]);
			
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - BUF_LAYER " +
				"  example: enum:min:max"+
				" Error Str: " + _str );
		}
		return null;
	} 
}

/// <summary>
/// 判定持续的buf的时间区间.
/// </summary>
public class WCGTutorialConditionBuffTime : _AWCGBasicTutorialCondition
{
	private WCGIntRange			_m_iRangeBuffTimes;
	private long				_m_lBuffID;
	
	
	public WCGTutorialConditionBuffTime()
	{
		
	}
	
    /// <summary>
    /// buf的ID
    /// </summary>
	public long BuffID
	{
		get { return _m_lBuffID; }
	}
	
    /// <summary>
    /// buf的回合数
    /// </summary>
	public WCGIntRange RangeBuffTimes
	{
		get { return _m_iRangeBuffTimes; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.BUF_TIME; }
	}
	
	public static WCGTutorialConditionBuffTime readCond(string _str)
	{
		WCGTutorialConditionBuffTime _obj = new WCGTutorialConditionBuffTime();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		if (arrInfo.Length < 3) {
			Debug.LogError("条件配置错误 - BUF_TIME" +
				" example: enum:min:max"+
				" Error Str: " + _str );
			return null;
		}
		try {
			// Uses the same min:max:buffId order as the layer condition, here bounding the buff's
			// duration.
			_obj._m_iRangeBuffTimes = new WCGIntRange(arrInfo[0], arrInfo[1]);
			_obj._m_lBuffID = long.Parse(arrInfo[2]);
			
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - BUF_TIME " +
				"  example: enum:min:max"+
				" Error Str: " + _str );
		}
		return null;
	}
}


/// <summary>
/// 活动可购买礼包.
/// </summary>
public class WCGTutorialConditionCanBuyGift : _AWCGBasicTutorialCondition
{
	//礼包id
	private long			_m_lGiftId;

	public WCGTutorialConditionCanBuyGift()
	{
		
	}

	
	public long GiftID
	{
		get { return _m_lGiftId; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.GIFT_CAN_BUY; }
	}
	
	public static WCGTutorialConditionCanBuyGift readCond(string _str)
	{
		// Null or empty input is logged and rejected up front, so the try below only sees
		// non-empty text.
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - GIFT_CAN_BUY" +
				" example: enum:GiftID"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionCanBuyGift _obj = new WCGTutorialConditionCanBuyGift();
		
		try {
			// The text is parsed as an int and widened to long, so "12" gives 12, and an id
			// outside the int range fails the parse and yields null.
			_obj._m_lGiftId	= int.Parse(_str);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - GIFT_CAN_BUY" +
				" example: enum:GiftID"+
				" Error Str: " + _str );
		}
		return null;
	}

	
}



/// <summary>
/// 任务是否完成.
/// </summary>
public class WCGTutorialConditionCanGetActRew : _AWCGBasicTutorialCondition
{
	//依赖活跃度奖励的id
	private long					_m_lActiviteId;
	
	public WCGTutorialConditionCanGetActRew()
	{
		
	}
	
	public long ActiviteID
	{
		get { return _m_lActiviteId; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.C_CAN_GET_ACT_REW; }
	}
	
	public static WCGTutorialConditionCanGetActRew readCond(string _str)
	{
		// Null or empty text is rejected before any object is created, as in the other single-id
		// conditions.
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - DONE_TUTORIAL_ID" +
				" example: enum:tutorialId"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionCanGetActRew _obj = new WCGTutorialConditionCanGetActRew();
		
		try {
			// Parsed as an int and widened into the long field, as in the gift condition.
			_obj._m_lActiviteId	= int.Parse(_str);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - DONE_TUTORIAL_ID" +
				" example: enum:tutorialId"+
				" Error Str: " + _str );
		}
		return null;
	}
	
	
}


/// <summary>
/// 可使用指定远程战斗效果.
/// </summary>
public class WCGTutorialConditionCanUseRomoteEff : _AWCGBasicTutorialCondition
{
	//远程战斗效果id
	private long					_m_lRemoteEffectId;
	
	public WCGTutorialConditionCanUseRomoteEff()
	{
		
	}
	
	public long RemoteEffectID
	{
		get { return _m_lRemoteEffectId; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.CAN_USE_R_EFF; }
	}
	
	public static WCGTutorialConditionCanUseRomoteEff readCond(string _str)
	{
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - CAN_USE_R_EFF" +
				" example: enum:_m_lRemoteEffectId"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionCanUseRomoteEff _obj = new WCGTutorialConditionCanUseRomoteEff();
		
		try {
			// Uses the same int-to-long parse as the gift id.
			_obj._m_lRemoteEffectId	= int.Parse(_str);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - CAN_USE_R_EFF" +
				" example: enum:_m_lRemoteEffectId"+
				" Error Str: " + _str );
		}
		return null;
	}
	
	
}

/// <summary>
/// 角色是否可升级.
/// </summary>
public class WCGTutorialConditionCardCanUpgrade : _AWCGBasicTutorialCondition
{
	private long						_m_lRaceId;
	
	public WCGTutorialConditionCardCanUpgrade()
	{
		
	}

	public long raceID
	{
		get { return _m_lRaceId; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.CARD_CAN_UPGRADE; }
	}
	
	public static WCGTutorialConditionCardCanUpgrade readCond(string _str)
	{
		// Uses the same up-front empty check as the other single-id conditions.
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - CARD_CAN_UPGRADE" +
				" example: enum:raceId"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionCardCanUpgrade _obj = new WCGTutorialConditionCardCanUpgrade();
		
		try {
			// This condition parses with long.Parse, so the full long range is accepted.
			_obj._m_lRaceId	= long.Parse(_str);

			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - CARD_CAN_UPGRADE" +
				" example: enum:raceId"+
				" Error Str: " + _str );
		}
		return null;
	}
}


/// <summary>
/// 伙伴是否新解锁.
/// </summary>
public class WCGTutorialConditionCardIsNewUnlock : _AWCGBasicTutorialCondition
{
	/// <summary>
	/// Race id read from the whole config string.
	/// </summary>
	private long						_m_lRaceId;
	
	public WCGTutorialConditionCardIsNewUnlock()
	{
		
	}
	
	public long raceID
	{
		get { return _m_lRaceId; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.CARD_NEW_UNLOCK; }
	}
	
	public static WCGTutorialConditionCardIsNewUnlock readCond(string _str)
	{
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - CARD_NEW_UNLOCK" +
				" example: enum:raceId"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionCardIsNewUnlock _obj = new WCGTutorialConditionCardIsNewUnlock();
		
		try {
			// Uses the same long parse as the upgrade condition.
			_obj._m_lRaceId	= long.Parse(_str);
			
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - CARD_NEW_UNLOCK" +
				" example: enum:raceId"+
				" Error Str: " + _str );
		}
		return null;
	}
}

/// <summary>
/// 是否修改过名字.
/// </summary>
public class WCGTutorialConditionChangeName : _AWCGBasicTutorialCondition
{

	public WCGTutorialConditionChangeName()
	{
		
	}	


	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.CHANGE_NAME; }
	}
	
	/// <summary>
	/// No fields are stored: the argument is ignored, and a new instance is returned for any input,
	/// including null.
	/// </summary>
	public static WCGTutorialConditionChangeName readCond(string _str)
	{		
		WCGTutorialConditionChangeName _obj = new WCGTutorialConditionChangeName();
		return _obj;
	}

	
}


/// <summary>
/// 统计搜集角色数.
/// </summary>
public class WCGTutorialConditionCollectCardCount : _AWCGBasicTutorialCondition
{
	//品质
	private int					_m_iQuality;
	//等级
	private WCGIntRange 		_m_iRangeLevel;
	//区间
	private WCGIntRange 		_m_iRangeValue;	
	//raceId
	private long				_m_lRaceId;
	//actorType
	private int				_m_iActorType;
	
	public WCGTutorialConditionCollectCardCount()
	{
		
	}	
	
	public int quality
	{
		get { return _m_iQuality; }
	}
	
	/// <summary>
	/// Level range read from the second and third fields.
	/// </summary>
	public WCGIntRange Rangelevel
	{
		get { return _m_iRangeLevel; }
	}
	
	public WCGIntRange RangeValue
	{
		get { return _m_iRangeValue; }
	}

	public long raceId
	{
		get { return _m_lRaceId; }
	}
	
	public int actorType
	{
		get { return _m_iActorType; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.COLLECT_CARD_COUNT; }
	}
	
	public static WCGTutorialConditionCollectCardCount readCond(string _str)
	{
		WCGTutorialConditionCollectCardCount _obj = new WCGTutorialConditionCollectCardCount();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		// Five fields are required (quality, level min and max, count min and max), while raceId
		// and actorType may be omitted.
		if (arrInfo.Length < 5) {
			Debug.LogError("条件配置错误 - COLLECT_CARD_QUALITY_COUNT" +
				" example: enum:EWCGQuality$EWCGQuality:minLvl:maxLvl:minCount:maxCount:raceId:actorType"+
				" Error Str: " + _str );
			return null;
		}
		try {
			// The quality text is handed whole to WCGResCommon.readQualityBitValue, which returns
			// an int.
			_obj._m_iQuality			= WCGResCommon.readQualityBitValue(arrInfo[0]);
			_obj._m_iRangeLevel 	= new WCGIntRange(arrInfo[1], arrInfo[2]);
			// After the level range, the count range comes from the fourth and fifth fields. The
			// optional sixth and seventh fields below default to 0 when absent, and the sixth is
			// parsed as an int. For example, "Q:1:10:3:5" leaves both raceId and actorType at 0.
			_obj._m_iRangeValue 	= new WCGIntRange(arrInfo[3], arrInfo[4]);
			//可能没有
			if(arrInfo.Length > 5)
				_obj._m_lRaceId = int.Parse(arrInfo[5]);
			else
				_obj._m_lRaceId = 0;
			//可能没有
			if(arrInfo.Length > 6)
				_obj._m_iActorType = WCGResCommon.readActorTypeValue(arrInfo[6]);
			else
				_obj._m_iActorType = 0;
			
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - COLLECT_CARD_QUALITY_COUNT " +
				"  example: enum:EWCGQuality$EWCGQuality:minLvl:maxLvl:minCount:maxCount:raceId:actorType"+
				" Error Str: " + _str );
		}
		return null;
	} 
} 




/// <summary>
/// 竞技场免费.
/// </summary>
public class WCGTutorialConditionEquitableArenaFree : _AWCGBasicTutorialCondition
{
	//竞技场类型
	private EWCGEquitableArenaType			_m_lEquitableArenaType;
	
	public WCGTutorialConditionEquitableArenaFree()
	{
		
	}

	
	public EWCGEquitableArenaType quitableArenaType
	{
		get { return _m_lEquitableArenaType; }
	}
	
	public override EWCGTutorialConditionType conditionType
	{
		get { return EWCGTutorialConditionType.EQUITABLE_FREE; }
	}
	
	public static WCGTutorialConditionEquitableArenaFree readCond(string _str)
	{
		// An empty string is rejected here; Enum.Parse would otherwise throw on it.
		if (string.IsNullOrEmpty(_str)) {
			Debug.LogError("条件配置错误 - WCGTutorialConditionEquitableArenaFree" +
				" example: enum:_m_lEquitableArenaID"+
				" Error Str: " + _str );
			return null;
		}
		
		WCGTutorialConditionEquitableArenaFree _obj = new WCGTutorialConditionEquitableArenaFree();
		
		try {
			// The whole string is the arena type name, matched ignoring case; Enum.Parse also
			// accepts a numeric string.
			_obj._m_lEquitableArenaType	= (EWCGEquitableArenaType)Enum.Parse(typeof(EWCGEquitableArenaType), _str, true);
			
			return _obj;		
		} catch (Exception) {
			Debug.LogError("条件配置错误 - WCGTutorialConditionEquitableArenaFree" +
				" example: enum:_m_lEquitableArenaType"+
				" Error Str: " + _str );
		}
		return null;
	}

	
}
