/*
 * Holds one formula operand as a type name plus the raw text after the first '@', and turns that
 * text into a typed _AWCGBasicVariableObj subclass on first use. WCGVariableObj.readVariable
 * splits "TYPE@info" and parses TYPE case-insensitively. The variableInfo property later hands the
 * type and text to _AWCGBasicVariableObj.readVariable, caches the result and clears the text. Each
 * subclass stores the fields of one operand kind and has its own static readVariable. Most of
 * these split the text on '@', parse the parts, and log and return null on bad input; the number
 * and random parsers have no such guard.
 */
using UnityEngine;
using System.Collections.Generic;


// 变量信息
[System.Serializable]
public class WCGVariableObj
{
    /// <summary>
    /// Parsed from the text before the first '@'. readVariable never builds an object with NONE; it
    /// returns null instead.
    /// </summary>
    public EWCGVariableType variableType;  // 变量类型
    /// <summary>
    /// Text after the first '@', including any further '@' separators. It is emptied once
    /// variableInfo has been read.
    /// </summary>
    public string infoStr;                 // 变量内容
                                           
                                           /// <summary>
                                           /// Neither cache field is serialized, so a deserialized
                                           /// copy parses again on first access from whatever
                                           /// infoStr it was deserialized with.
                                           /// </summary>
                                           [System.NonSerialized]
    private bool _m_bInit;
    [System.NonSerialized]
    private _AWCGBasicVariableObj _m_cVariableInfo;

    public WCGVariableObj()
    {

    }

    // -- property
    public _AWCGBasicVariableObj variableInfo
    {
        get
        {
            // _m_bInit is set before parsing, so a failed parse is not retried and later reads
            // return the cached null. infoStr is emptied on both outcomes, leaving the cache as
            // the only copy.
            if (!_m_bInit)
            {
                _m_bInit = true;
                _m_cVariableInfo = _AWCGBasicVariableObj.readVariable(variableType, infoStr);

                if (_m_cVariableInfo == null)
                {
                    Debug.LogError("计算公式数据读取失败:" + variableType + ":" + infoStr);
                }
				// 完成解析后, 直接清空，没有什么用
				infoStr = string.Empty;
			}
            return _m_cVariableInfo;
        }
    }

    public static WCGVariableObj readVariable(string _str)
    {
        int sIdx = _str.IndexOf('@');
        if (0 >= sIdx)
            return null;
        string tmpStr;
        tmpStr = _str.Substring(0, sIdx);
        // Case-insensitive. An unknown type name makes Enum.Parse throw, and nothing here catches
        // it, so the exception reaches the formula parser's caller.
        EWCGVariableType variableType = (EWCGVariableType)System.Enum.Parse(typeof(EWCGVariableType), tmpStr, true);
        string variableInfoStr = _str.Substring(sIdx + 1);

        // A NONE type returns null just like a missing '@'.
        if (variableType == EWCGVariableType.NONE)
        {
            return null;
        }

        WCGVariableObj rObj = new WCGVariableObj()
        {
            variableType = variableType,
            infoStr = variableInfoStr,
        };
        return rObj;
    }

    // - 读取 WCGVariableObj 列表通过 * 隔离开, 主要用于 AI 的解析
    public static List<WCGVariableObj> readVariablList(string _str)
    {
        List<WCGVariableObj> listRec = new List<WCGVariableObj>();
        // '*' separates entries, and each piece follows the same "TYPE@info" rule as readVariable.
        string[] subStrs = _str.Split(new char[] { '*' });
        for (int i = 0; i < subStrs.Length; ++i)
        {
            string subStr = subStrs[i];

            int sIdx = subStr.IndexOf('@');
            // One malformed piece discards the whole list: null is returned, not the entries read
            // so far. Example: "NUM@1*2" fails on "2", which has no '@'.
            if (0 >= sIdx)
                return null;
            string tmpStr;
            tmpStr = subStr.Substring(0, sIdx);
            EWCGVariableType variableType = (EWCGVariableType)System.Enum.Parse(typeof(EWCGVariableType), tmpStr, true);
            string variableInfoStr = subStr.Substring(sIdx + 1);

            if (variableType == EWCGVariableType.NONE)
            {
                return null;
            }

            WCGVariableObj obj = new WCGVariableObj();
            obj.variableType = variableType;
            obj.infoStr = variableInfoStr;

            listRec.Add(obj);
        }

        return listRec;
    }
};

/// <summary>
/// AI_VALUE operand: a target type and an integer index, written "target@index".
/// </summary>
public class WCGVariableAIValue : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private int _m_iIndex;

    protected WCGVariableAIValue()
    {
        _m_iIndex = 0;
    }

    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }

    public int index
    {
        get
        {
            return this._m_iIndex;
        }
    }

    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.AI_VALUE;
        }
    }

    public static WCGVariableAIValue readVariable(string _str)
    {
        WCGVariableAIValue rObj = new WCGVariableAIValue();
        // At least two '@' parts are required, and parts beyond the second are ignored. A bad
        // target name or non-integer index is caught below and also yields null.
        string[] splitStrs = _str.Split(new char[] { '@' });

        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
            return null;
        }

        try
        {
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            rObj._m_iIndex = int.Parse(splitStrs[1]);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
            return null;
        }
    }
}

// - buff 层数
public class WCGVariableBuffStack : _AWCGBasicVariableObj
{
	/// <summary>
	/// BUF_STACK operand: a target type and a buff id, read from "target@buffId".
	/// </summary>
	private EWCGEffectTargetType _m_eTargetType;
	private long _m_lBuffId;

	public WCGVariableBuffStack()
	{
	}

	// -- property
	public EWCGEffectTargetType TargetType
	{
		get
		{
			return this._m_eTargetType;
		}
	}
	public long BuffID
	{
		get
		{
			return this._m_lBuffId;
		}
	}
	public override EWCGVariableType variableType
	{
		get
		{
			return EWCGVariableType.BUF_STACK;
		}
	}

	public static WCGVariableBuffStack readVariable(string _str)
	{
		WCGVariableBuffStack rObj = new WCGVariableBuffStack();
		string[] splitStrs = _str.Split(new char[] { '@' });

		if(splitStrs.Length < 2)
		{
			Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
			return null;
		}

		try
		{
			rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
			// long.Parse rejects both non-digits and values outside the long range; either lands
			// in the catch.
			rObj._m_lBuffId = long.Parse(splitStrs[1]);
			return rObj;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
			return null;
		}
	}
}

/// <summary>
/// BUF_TYPE_STACK operand: a target type plus a buff type id. The constructor gives both explicit
/// starting values.
/// </summary>
public class WCGVariableBuffTypeStack : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private long _m_lBuffTypeId;

    protected WCGVariableBuffTypeStack()
    {
        _m_eTargetType = EWCGEffectTargetType.NONE;
        _m_lBuffTypeId = 0;
    }

    // -- property
    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }
    public long BuffTypeId
    {
        get
        {
            return this._m_lBuffTypeId;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.BUF_TYPE_STACK;
        }
    }

    public static WCGVariableBuffTypeStack readVariable(string _str)
    {
        WCGVariableBuffTypeStack rObj = new WCGVariableBuffTypeStack();
        string[] splitStrs = _str.Split(new char[] { '@' });

        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
            return null;
        }

        try
        {
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            // The id must fit in a long. A non-numeric part is caught and returns null.
            rObj._m_lBuffTypeId = long.Parse(splitStrs[1]);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - BUF_STACK example: enum:target:buff_id Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// CAMP_RES operand: the first part is a numeric camp id rather than a target, and the second is an
/// EWCGCampResouceType name.
/// </summary>
public class WCGVariableCampRes : _AWCGBasicVariableObj
{
    private int _m_lCampId;
    private EWCGCampResouceType _m_eResType;

    public WCGVariableCampRes()
    {
		
	}

    // -- property
    public int campId
    {
        get
        {
            return this._m_lCampId;
        }
    }
	public EWCGCampResouceType valueType
    {
        get
        {
            return this._m_eResType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.CAMP_RES;
        }
    }

    public static WCGVariableCampRes readVariable(string _str)
    {
        WCGVariableCampRes rObj = new WCGVariableCampRes();

        string[] splitStrs = _str.Split(new char[] { '@' });
        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:gampid:ResvalueType Error Str: " + _str);
            return null;
        }

        try
        {
            // int.Parse on the first part, so a target name there is rejected and the method
            // returns null.
            rObj._m_lCampId = int.Parse(splitStrs[0]);
            rObj._m_eResType = (EWCGCampResouceType)System.Enum.Parse(typeof(EWCGCampResouceType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// CAMP_PRO operand that accepts either a numeric camp id or a target name as its first part,
/// followed by an EWCGCampPropertyType name.
/// </summary>
public class WCGVariableCampValue : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private EWCGCampPropertyType _m_eValueType;
    private int _m_iCampId;

    protected WCGVariableCampValue()
    {
        _m_eTargetType = EWCGEffectTargetType.NONE;
    }

    // -- property
    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }
    public EWCGCampPropertyType ValueType
    {
        get
        {
            return this._m_eValueType;
        }
    }

    public int CampID
    {
        get
        {
            return this._m_iCampId;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.CAMP_PRO;
        }
    }

    public static WCGVariableCampValue readVariable(string _str)
    {
        WCGVariableCampValue rObj = new WCGVariableCampValue();
        string[] splitStrs = _str.Split(new char[] { '@' });

        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum@target@value_type Error Str: " + _str);
            return null;
        }

        try
        {
            int campId = 0;
            // A first part that parses as int becomes the camp id and the target stays NONE;
            // otherwise it must be a target name and the camp id stays 0. Example: "3@x" sets
            // campId 3. Checking int first matters because Enum.Parse would also accept "3" as a
            // numeric enum value.
            if (int.TryParse(splitStrs[0], out campId)) {
                rObj._m_iCampId = campId;
            } else { 
                rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            }
            // The property name is required in both forms; an unknown name sends both cases to the
            // catch.
            rObj._m_eValueType = (EWCGCampPropertyType)System.Enum.Parse(typeof(EWCGCampPropertyType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum@target@value_type Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// COST operand: a target type plus an EWCGResouceType, written "target@resource".
/// </summary>
public class WCGVariableCost : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private EWCGResouceType _m_eResourceType;

    public WCGVariableCost()
    {

	}

    // -- property
    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }
    public EWCGResouceType ResourceType
    {
        get
        {
            return this._m_eResourceType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.COST;
        }
    }

    public static WCGVariableCost readVariable(string _str)
    {
        WCGVariableCost rObj = new WCGVariableCost();
        string[] splitStrs = _str.Split(new char[] { '@' });

        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:target:resourceType Error Str: " + _str);
            return null;
        }

        try
        {
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            // A resource name that is not in EWCGResouceType throws, is caught, and returns null.
            rObj._m_eResourceType = (EWCGResouceType)System.Enum.Parse(typeof(EWCGResouceType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:target:resourceType Error Str: " + _str);
            return null;
        }
    }
}
// - 数字
public class WCGVariableNum : _AWCGBasicVariableObj
{
    /// <summary>
    /// The constant value of a NUM operand; it is 0 until readVariable sets it.
    /// </summary>
    private float _m_value;
    protected WCGVariableNum()
    {
        _m_value = 0;
    }

    // -- property
    public float Value
    {
        get
        {
            return this._m_value;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.NUM;
        }
    }

    public static WCGVariableNum readVariable(string _str)
    {
        WCGVariableNum rObj = new WCGVariableNum();

        // Parsed with the invariant culture, so '.' is always the decimal point whatever the
        // device locale. There is no try block, so bad text throws to the caller instead of
        // returning null.
        rObj._m_value = float.Parse(_str, System.Globalization.CultureInfo.InvariantCulture);

        return rObj;
    }
}

/// <summary>
/// PRO operand: a target type plus an EWCGPropertyType, written "target@property". Both start as
/// NONE.
/// </summary>
public class WCGVariablePro : _AWCGBasicVariableObj
{
	private EWCGEffectTargetType _m_eTargetType;
	private EWCGPropertyType _m_ePropertyType;

	protected WCGVariablePro()
	{
		_m_eTargetType = EWCGEffectTargetType.NONE;
		_m_ePropertyType = EWCGPropertyType.NONE;
	}



	// -- property
	public EWCGEffectTargetType TargetType
	{
		get
		{
			return this._m_eTargetType;
		}
	}
	public EWCGPropertyType PropertyType
	{
		get
		{
			return this._m_ePropertyType;
		}
	}
	public override EWCGVariableType variableType
	{
		get
		{
			return EWCGVariableType.PRO;
		}
	}

	public static WCGVariablePro readVariable(string _str)
	{
		WCGVariablePro rObj = new WCGVariablePro();
		string[] splitStrs = _str.Split(new char[] { '@' });

		if(splitStrs.Length < 2)
		{
			Debug.LogError("高级公式配置错误 - Pro example: enum:target:property Error Str: " + _str);
			return null;
		}

		try
		{
			rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
			rObj._m_ePropertyType = (EWCGPropertyType)System.Enum.Parse(typeof(EWCGPropertyType), splitStrs[1], true);
			return rObj;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("高级公式配置错误 - Pro example: enum:target:property Error Str: " + _str);
			return null;
		}
	}
}

// - 随机值
public class WCGVariableRnd : _AWCGBasicVariableObj
{
    /// <summary>
    /// Upper bound of an RND operand, taken as an int from the whole info text with no '@'
    /// splitting.
    /// </summary>
    private int _m_iMaxValue;
    protected WCGVariableRnd()
    {
        _m_iMaxValue = 0;
    }

    // -- property
    public int maxValue
    {
        get
        {
            return this._m_iMaxValue;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.RND;
        }
    }

    public static WCGVariableRnd readVariable(string _str)
    {
        WCGVariableRnd rObj = new WCGVariableRnd();

        // int.Parse has no try block, so non-integer or empty text throws to the caller.
        rObj._m_iMaxValue = int.Parse(_str);

        return rObj;
    }
}

/// <summary>
/// SPECIAL operand: the whole info text is one EWCGSpecialVariableType name, with no '@' splitting.
/// </summary>
public class WCGVariableSpecial : _AWCGBasicVariableObj
{
    private EWCGSpecialVariableType _m_eSpecialVariableType;

    protected WCGVariableSpecial()
    {
        _m_eSpecialVariableType = EWCGSpecialVariableType.NONE;
    }

    // -- property
    public EWCGSpecialVariableType SpecialVariableType
    {
        get
        {
            return this._m_eSpecialVariableType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.SPECIAL;
        }
    }

    public static WCGVariableSpecial readVariable(string _str)
    {
        WCGVariableSpecial rObj = new WCGVariableSpecial();

        try
        {
            // Case-insensitive match. A name that is not a member is caught and returns null.
            rObj._m_eSpecialVariableType = (EWCGSpecialVariableType)System.Enum.Parse(typeof(EWCGSpecialVariableType), _str, true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum@EWCGSpecialVariableType Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// SPE_GROUP_PRO operand: a numeric group id followed by an EWCGTeamPropertyType name.
/// </summary>
public class WCGVariableSpecialGroupPro : _AWCGBasicVariableObj
{
    private int _m_lGroupId;
    private EWCGTeamPropertyType _m_eProType;

    public WCGVariableSpecialGroupPro()
    {

    }

    // -- property
    public int groupId
    {
        get
        {
            return this._m_lGroupId;
        }
    }
    public EWCGTeamPropertyType propertyType
    {
        get
        {
            return this._m_eProType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.SPE_GROUP_PRO;
        }
    }

    public static WCGVariableSpecialGroupPro readVariable(string _str)
    {
        WCGVariableSpecialGroupPro rObj = new WCGVariableSpecialGroupPro();

        // Cost example: enum:groupId:proType
        string[] splitStrs = _str.Split(new char[] { '@' });
        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:proType Error Str: " + _str);
            return null;
        }

        try
        {
            // int.Parse on the first part, so a target name there is rejected and returns null.
            rObj._m_lGroupId = int.Parse(splitStrs[0]);
            rObj._m_eProType = (EWCGTeamPropertyType)System.Enum.Parse(typeof(EWCGTeamPropertyType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:proType Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// SPE_GROUP_VALUE operand: a numeric group id and an EWCGTeamValueType name.
/// </summary>
public class WCGVariableSpecialGroupValue : _AWCGBasicVariableObj
{
    private int _m_lGroupId;
    private EWCGTeamValueType _m_eValueType;

    public WCGVariableSpecialGroupValue()
    {
        
    }

    // -- property
    public int groupId
    {
        get
        {
            return this._m_lGroupId;
        }
    }
    public EWCGTeamValueType valueType
    {
        get
        {
            return this._m_eValueType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.SPE_GROUP_VALUE;
        }
    }

    public static WCGVariableSpecialGroupValue readVariable(string _str)
    {
        WCGVariableSpecialGroupValue rObj = new WCGVariableSpecialGroupValue();

        // Cost example: enum:groupId:valueType
        string[] splitStrs = _str.Split(new char[] { '@' });
        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:valueType Error Str: " + _str);
            return null;
        }

        try
        {
            // As in the other group operands, the first part must be an integer, and the name must
            // match a member case-insensitively.
            rObj._m_lGroupId = int.Parse(splitStrs[0]);
            rObj._m_eValueType = (EWCGTeamValueType)System.Enum.Parse(typeof(EWCGTeamValueType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:valueType Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// TEAM_PRO operand: a target type plus an EWCGTeamPropertyType. Both start as NONE.
/// </summary>
public class WCGVariableTeamPro : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private EWCGTeamPropertyType _m_ePropertyType;

    protected WCGVariableTeamPro()
    {
        _m_eTargetType = EWCGEffectTargetType.NONE;
        _m_ePropertyType = EWCGTeamPropertyType.NONE;
    }

    // -- property
    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }
    public EWCGTeamPropertyType PropertyType
    {
        get
        {
            return this._m_ePropertyType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.TEAM_PRO;
        }
    }

    public static WCGVariableTeamPro readVariable(string _str)
    {
        WCGVariableTeamPro rObj = new WCGVariableTeamPro();
        string[] splitStrs = _str.Split(new char[] { '@' });

        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Pro example: enum:target:property Error Str: " + _str);
            return null;
        }

        try
        {
            // Same two-part layout as WCGVariablePro, but the second part is parsed against the
            // team property enum.
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            rObj._m_ePropertyType = (EWCGTeamPropertyType)System.Enum.Parse(typeof(EWCGTeamPropertyType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Pro example: enum:target:property Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// Reports SPE_GROUP_RES as its type. It reads a numeric group id plus an EWCGResouceType, the same
/// resource enum that WCGVariableCost uses.
/// </summary>
public class WCGVariableTeamRes : _AWCGBasicVariableObj
{
    private int _m_lGroupId;
    private EWCGResouceType _m_eResType;

    public WCGVariableTeamRes()
    {

    }

    // -- property
    public int groupId
    {
        get
        {
            return this._m_lGroupId;
        }
    }
    public EWCGResouceType valueType
    {
        get
        {
            return this._m_eResType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.SPE_GROUP_RES;
        }
    }

    public static WCGVariableTeamRes readVariable(string _str)
    {
        WCGVariableTeamRes rObj = new WCGVariableTeamRes();

        // Cost example: enum:groupId:ResvalueType
        string[] splitStrs = _str.Split(new char[] { '@' });
        if (splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
            return null;
        }

        try
        {
            // A non-numeric group id or an unknown resource name is caught and returns null.
            rObj._m_lGroupId = int.Parse(splitStrs[0]);
            rObj._m_eResType = (EWCGResouceType)System.Enum.Parse(typeof(EWCGResouceType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
            return null;
        }
    }
}

/// <summary>
/// TEAM_VALUE operand: a target type plus an EWCGTeamValueType, written "target@value".
/// </summary>
public class WCGVariableTeamValue : _AWCGBasicVariableObj
{
	private EWCGEffectTargetType _m_eTargetType;
	private EWCGTeamValueType _m_eValueType;

	/// <summary>
	/// Only the target gets a starting value here; the value type keeps the enum default until
	/// parsing succeeds.
	/// </summary>
	protected WCGVariableTeamValue()
	{
		_m_eTargetType = EWCGEffectTargetType.NONE;
	}



	// -- property
	public EWCGEffectTargetType TargetType
	{
		get
		{
			return this._m_eTargetType;
		}
	}
	public EWCGTeamValueType ValueType
	{
		get
		{
			return this._m_eValueType;
		}
	}
	public override EWCGVariableType variableType
	{
		get
		{
			return EWCGVariableType.TEAM_VALUE;
		}
	}

	public static WCGVariableTeamValue readVariable(string _str)
	{
		WCGVariableTeamValue rObj = new WCGVariableTeamValue();
		string[] splitStrs = _str.Split(new char[] { '@' });

		if(splitStrs.Length < 2)
		{
			Debug.LogError("高级公式配置错误 - Value example: enum:target:value_type Error Str: " + _str);
			return null;
		}

		try
		{
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            rObj._m_eValueType = (EWCGTeamValueType)System.Enum.Parse(typeof(EWCGTeamValueType), splitStrs[1], true);
			return rObj;
		}
		catch (System.Exception ex)
		{
			Debug.LogError("高级公式配置错误 - Value example: enum:target:value_type Error Str: " + _str);
			return null;
		}
	}
}

/// <summary>
/// VALUE operand: a target type plus an EWCGValueType, both NONE until parsing succeeds.
/// </summary>
public class WCGVariableValue : _AWCGBasicVariableObj
{
    private EWCGEffectTargetType _m_eTargetType;
    private EWCGValueType _m_eValueType;

    protected WCGVariableValue()
    {
        _m_eTargetType = EWCGEffectTargetType.NONE;
        _m_eValueType = EWCGValueType.NONE;
    }
    
    // -- property
    public EWCGEffectTargetType TargetType
    {
        get
        {
            return this._m_eTargetType;
        }
    }
    public EWCGValueType ValueType
    {
        get
        {
            return this._m_eValueType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.VALUE;
        }
    }

    public static WCGVariableValue readVariable(string _str)
    {
        WCGVariableValue rObj = new WCGVariableValue();
        string[] splitStrs = _str.Split(new char[] { '@' });

        if(splitStrs.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum:target:value_type Error Str: " + _str);
            return null;
        }

        try
        {
            rObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), splitStrs[0], true);
            // Extra '@' parts after the second are ignored, as in the other two-part parsers.
            rObj._m_eValueType = (EWCGValueType)System.Enum.Parse(typeof(EWCGValueType), splitStrs[1], true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum:target:value_type Error Str: " + _str);
            return null;
        }
    }
}

// - 变量值
public class WCGVariableVarValue : _AWCGBasicVariableObj
{
    /// <summary>
    /// VAR_VALUE operand: the whole info text names one EWCGEffectVariableType.
    /// </summary>
    private EWCGEffectVariableType _m_eType;

    public WCGVariableVarValue()
    {

    }
    
    // -- property
    public EWCGEffectVariableType vType
    {
        get
        {
            return this._m_eType;
        }
    }
    public override EWCGVariableType variableType
    {
        get
        {
            return EWCGVariableType.VAR_VALUE;
        }
    }

    public static WCGVariableVarValue readVariable(string _str)
    {
        WCGVariableVarValue rObj = new WCGVariableVarValue();

        try
        {
            // Case-insensitive and unsplit, so text containing '@' fails to match and returns
            // null.
            rObj._m_eType = (EWCGEffectVariableType)System.Enum.Parse(typeof(EWCGEffectVariableType), _str, true);
            return rObj;
        }
        catch (System.Exception ex)
        {
            Debug.LogError("高级公式配置错误 - VAR_VALUE example: enum:varType Error Str: " + _str);
            return null;
        }
    }
}
