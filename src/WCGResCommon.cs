/*
 * Turns configuration strings of enum names into integer bit masks, where each name sets bit
 * 1<<value, and holds fixed relation masks and layer numbers. The relation, move-type and armor
 * readers share one static accumulator, and each resets it to zero before use. The quality,
 * day-of-week and actor-unit readers go through a generic helper with a local result. Letter case
 * is ignored when parsing names, and a name the enum lacks throws from Enum.Parse.
 */
using System;
using UnityEngine;

public class WCGResCommon
{
    /// <summary>
    /// The four single relation flags below OR to this value, 2|4|8|16 = 30, so an empty relation
    /// string selects every relation.
    /// </summary>
    public static int WCG_C_RELATION_ALL = 30;

    public static int WCG_C_RELATION_SELF = 2;
	public static int WCG_C_RELATION_ALLY = 4;
	public static int WCG_C_RELATION_FRIEND = 16;
	public static int WCG_C_RELATION_ENEMY = 8;

	/// <summary>
	/// Combined masks are ORs of the single flags, e.g. SELF_ALLY 2|4 = 6, ALLY_FRIEND 4|16 = 20,
	/// SELF_ALLY_FRIEND 2|4|16 = 22.
	/// </summary>
	public static int WCG_C_RELATION_SELF_ALLY = 6;
	public static int WCG_C_RELATION_ALLY_FRIEND = 20;
	public static int WCG_C_RELATION_ENEMY_FRIEND = 24;
	public static int WCG_C_RELATION_SELF_ALLY_FRIEND = 22;

    public static int WCG_C_MOVE_TYPE_ALL = 6;

    public static int WCG_C_LAYER_UNIT = 11;
    public static int WCG_C_LAYER_UNIT_SHADOW = 12;
    public static int WCG_C_LAYER_IGNORE = 20;
    public static int WCG_C_LAYER_TRIGGER = 10;
	
	public WCGResCommon ()
	{
	}

    /// <summary>
    /// Scratch result shared by the relation, move-type and armor readers; each clears it first, so
    /// no bits carry over from an earlier call.
    /// </summary>
    private static int _g_iRValue = 0;
    /// <summary>
    /// Accepts '$' or ';' between names and drops empty pieces, so "A$;B" reads as two names; a
    /// repeated name sets its bit only once.
    /// </summary>
    public static int readRelationBitValue(string _value)
    {
        if (string.IsNullOrEmpty(_value))
        {
            return WCG_C_RELATION_ALL;
        }

        _g_iRValue = 0;
        string[] strArr = _value.Split(new char[] { '$', ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strArr.Length; ++i)
		{
	        EWCGRelationType type = (EWCGRelationType)Enum.Parse(typeof(EWCGRelationType), strArr[i], true);
	        _g_iRValue |= (1 << (int)type);
		}
        return _g_iRValue;
    }

    public static int readMoveTypeBitValue(string _value)
    {
        if (string.IsNullOrEmpty(_value))
        {
            return WCG_C_MOVE_TYPE_ALL;
        }

        _g_iRValue = 0;
        string[] strArr = _value.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strArr.Length; ++i)
		{
	        EWCGMoveType type = (EWCGMoveType)Enum.Parse(typeof(EWCGMoveType), strArr[i], true);
	        _g_iRValue |= (1 << (int)type);
		}
        return _g_iRValue;
    }

    /// <summary>
    /// Reads every element from _startIdx to the end; when there is no element at _startIdx, the
    /// full move-type mask is returned instead of 0.
    /// </summary>
    public static int readMoveTypeBitValue(string[] _valueArr,int _startIdx)
    {
        if (_valueArr.Length <= _startIdx)
        {
            return WCG_C_MOVE_TYPE_ALL;
        }
        
        _g_iRValue = 0;
        for (int i = _startIdx; i < _valueArr.Length; ++i)
		{
	        EWCGMoveType type = (EWCGMoveType)Enum.Parse(typeof(EWCGMoveType), _valueArr[i], true);
	        _g_iRValue |= (1 << (int)type);
		}
        return _g_iRValue;
    }

    public static int readArmorTypeBitValue(string _value)
    {
        if (string.IsNullOrEmpty(_value))
        {
            return WCG_C_MOVE_TYPE_ALL;
        }

        _g_iRValue = 0;
        string[] strArr = _value.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strArr.Length; ++i)
		{
	        EWCGDefenseType type = (EWCGDefenseType)Enum.Parse(typeof(EWCGDefenseType), strArr[i], true);
	        _g_iRValue |= (1 << (int)type);
		}
        return _g_iRValue;
    }

    /// <summary>
    /// Quality names separated by '$', each setting bit 1&lt;&lt;quality.
    /// </summary>
    public static int readQualityBitValue(string _value)
    {
        return _readBitValue<EWCGQuality>(_value);
    }

    /// <summary>
    /// Day-of-week names (Sunday...Saturday) separated by '$', each setting bit 1&lt;&lt;day.
    /// </summary>
    public static int readDayOfWeekBitValue(string _value)
    {
        return _readBitValue<DayOfWeek>(_value);
    }

    /// <summary>
    /// Unit type names separated by '$', each setting bit 1&lt;&lt;type; empty gives 0, any type.
    /// </summary>
    public static int readActorUnitTypeValue(string _value)
    {
        return _readBitValue<EWCGActorUnitType>(_value);
    }

    /// <summary>
    /// One actor type name; its enum value (empty gives 0, NONE).
    /// </summary>
    public static int readActorTypeValue(string _value)
    {
        if (string.IsNullOrEmpty(_value))
        {
            return 0;
        }
        return (int)(EWCGActorType)Enum.Parse(typeof(EWCGActorType), _value, true);
    }

    /// <summary>
    /// Empty input gives 0; otherwise each '$'-separated name is parsed into T and sets one bit.
    /// For DayOfWeek, "Monday$Friday" gives 1&lt;&lt;1 | 1&lt;&lt;5 = 34.
    /// </summary>
    private static int _readBitValue<T>(string _value)
    {
        int result = 0;
        if (string.IsNullOrEmpty(_value))
        {
            return result;
        }
        string[] strArr = _value.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strArr.Length; ++i)
        {
            // Values must lie in 0..31, because C# masks an int shift count to its low five bits,
            // so a value of 32 would set bit 0 again.
            result |= (1 << Convert.ToInt32(Enum.Parse(typeof(T), strArr[i], true)));
        }
        return result;
    }
}
