/*
 * Parses "resourceType:number(:formula)" into an add-resources effect. The type name is matched to
 * EWCGResouceType without regard to case, the number is an int, and an optional third field
 * becomes a formula group. Malformed input logs the expected layout and yields null.
 */
using UnityEngine;
using System;

public class WCGEffectAddResources : _AWCGEffectInfo
{
    private EWCGResouceType _m_eResourceType;
    private int _m_iNumber;

    private WCGVariableGroupObj _m_sNumberVariable;

	public WCGEffectAddResources()
	{
	}

	public EWCGResouceType ResourceType{get{
				return _m_eResourceType;
		}}
	public int Number{get{
				return _m_iNumber;
		}}
	public WCGVariableGroupObj NumberVariable{get{
				return _m_sNumberVariable;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_RES;
        }
    }

    public static WCGEffectAddResources readVariable(string _str)
    {
        WCGEffectAddResources result = new WCGEffectAddResources();
        string[] strArr = _str.Split(':');

        // Both type and number are required. "GOLD" alone would be rejected before any parsing is
        // tried.
        if (strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - Add_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }

        // Everything thrown inside this block is caught and turned into a null result. That
        // includes an unknown type name, a non-integer number, or a failure inside
        // readVariableGroup.
        try
        {
            // Enum.Parse also accepts numeric text, so "2" becomes the enum value 2 even if no
            // member carries that value.
            result._m_eResourceType = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), strArr[0], true);
            result._m_iNumber = int.Parse(strArr[1]);

            if (strArr.Length > 2)
            {
                result._m_sNumberVariable = WCGVariableGroupObj.readVariableGroup(strArr[2], "Add_Resource 增加资源效果高级公式错误： ");
            }

            return result;
        }
        catch (Exception)
        {
            Debug.LogError("效果配置错误 - Add_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }    
    }
}
