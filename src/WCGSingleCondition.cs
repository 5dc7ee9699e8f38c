/*
 * Holds three single-condition types, each of which turns a colon-separated config string into its
 * value through a static readCond. Two of them build bit masks from lists of enum names, one bit
 * per name. The third pairs a variable-group formula with an integer range. Each readCond logs the
 * offending string and returns null when parsing throws, and never returns a half-filled object.
 */
using UnityEngine;
using System; 

/// <summary>
/// 判断buff是否有指定特殊类型.
/// </summary>
public class WCGConditionBuffSpecialType : _AWCGBasicSingleCondition
{
	/// <summary>
	/// Bit mask stored in an int: bit n is set for the EWCGBuffSpecialType whose value is n.
	/// </summary>
	private int			_m_lSpecialTag;
	
	public WCGConditionBuffSpecialType()
	{
		
	}
	
    /// <summary>
    /// EWCGBuffSpecialType enum struct
    /// </summary>
	public int SpecialTag
	{
		get { return _m_lSpecialTag; }
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.BUF_SPE_TAG; }
	}
	
	public static WCGConditionBuffSpecialType readCond(string _str)
	{
		WCGConditionBuffSpecialType _obj = new WCGConditionBuffSpecialType();
		
		string[] arrInfo = _str.Split(new char[] { ':' });
		try {
			// Each field is an enum name matched ignoring case. Names whose values are 0 and 3
			// give 1 | 8 = 9, and a repeated name sets the same bit again. An empty string still
			// yields one empty field, which Enum.Parse rejects.
			for(int idx = 0; idx < arrInfo.Length; ++idx)
			{
				EWCGBuffSpecialType _enum	= (EWCGBuffSpecialType)Enum.Parse(typeof(EWCGBuffSpecialType), arrInfo[idx], true);
				_obj._m_lSpecialTag |= 1 << (int)_enum;
			}
			
			return _obj;
			
		} catch (Exception) {
			Debug.LogError("条件配置错误 - BUF_SPE_TAG" +
				" example: enum:target:tag1:tag2.... "+ _str );
		}
		return null;
	}

	
}


/// <summary>
/// 特殊情况判断
/// </summary>
public class WCGConditionDungeonSpeicalType : _AWCGBasicSingleCondition
{

    private long			_m_lSecialType;
	
	public WCGConditionDungeonSpeicalType()
	{
		
	}
	
	public long SecialType
	{
		get { return _m_lSecialType; }
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.DNG_SPE_TAG; }
	}
	
	public static WCGConditionDungeonSpeicalType readCond(string _infoStr)
	{
		WCGConditionDungeonSpeicalType _obj = new WCGConditionDungeonSpeicalType();
		
		string[] arrInfo = _infoStr.Split(new char[] { ':' });
		try {
			for(int idx = 0; idx < arrInfo.Length; ++idx)
			{
				EWCGDungeonSpecialType _enum	= (EWCGDungeonSpecialType)Enum.Parse(typeof(EWCGDungeonSpecialType), arrInfo[idx], true);
				// The 1L shift builds the mask in 64 bits to match the long field.
				_obj._m_lSecialType |= 1L << (int)_enum;
			}
			
			return _obj;
			
		} catch (Exception) {
			Debug.LogError("条件配置错误 - WCGConditionDungeonSpeicalType" +
               " example: enum:EWCGDungeonSpecialType:EWCGDungeonSpecialType" + _infoStr);
		}
		return null;
	}
}

/// <summary>
/// 特殊随机.
/// </summary>
public class WCGConditionSRng : _AWCGBasicSingleCondition
{
	private WCGVariableGroupObj	_m_eSeniorObj;
	private WCGIntRange	_m_CountRange;

	
	public WCGConditionSRng()
	{
	}
	
	public WCGVariableGroupObj seniorObj
	{
		get { return _m_eSeniorObj; }
	}
	
	public WCGIntRange Range
	{
		get { return _m_CountRange; }
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.S_RNG; }
	}
	
	public static WCGConditionSRng readCond(string _infoStr)
	{
		WCGConditionSRng _obj = new WCGConditionSRng();
		
		// Uses the same format and handling as the group S_RNG condition: a formula, then the
		// range min and max.
		string[] arrInfo = _infoStr.Split(new char[] { ':' });
		if (arrInfo.Length < 3) {
			Debug.LogError("ai s_rng:spe_group_res@1@score:-1:10 配置错误，_infoStr：" + _infoStr );
			return null;
		}

		try {
            _obj._m_eSeniorObj = WCGVariableGroupObj.readVariableGroup(arrInfo[0], "s_rng");
			_obj._m_CountRange = new WCGIntRange(arrInfo[1], arrInfo[2]);
			
			return _obj;
		} catch (Exception) {
			Debug.LogError("ai s_rng:spe_group_res@1@score:-1:10 配置错误，_infoStr：" + _infoStr);
		}
		return null;
	}
}
