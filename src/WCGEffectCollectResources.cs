/*
 * Parses "resourceType:number(:formula)" into a resource-collection effect. It mirrors the
 * add-resources reader but stores the amount as a float, and returns null with a logged message on
 * malformed input.
 */
using UnityEngine;
using System;

public class WCGEffectCollectResources : _AWCGEffectInfo
{
    private EWCGResouceType _m_eResourceType;
    private float _m_iNumber;

    private WCGVariableGroupObj _m_sNumberVariable;

	public WCGEffectCollectResources()
	{
	}

	public EWCGResouceType ResourceType{get{
				return _m_eResourceType;
		}}
	public float Number{get{
				return _m_iNumber;
		}}
	public WCGVariableGroupObj NumberVariable{get{
				return _m_sNumberVariable;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.COLL_RES;
        }
    }

    public static WCGEffectCollectResources readVariable(string _str)
    {
        WCGEffectCollectResources result = new WCGEffectCollectResources();
        string[] strArr = _str.Split(':');

        // Fewer than two parts logs the expected layout and returns null without parsing anything.
        if (strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - Coll_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }

        // Any exception thrown in this block, including one from readVariableGroup, is caught and
        // becomes a null result.
        try
        {
            result._m_eResourceType = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), strArr[0], true );
            // The amount goes through int.Parse and is widened to float. A decimal such as "1.5"
            // therefore throws, and the whole read returns null.
            result._m_iNumber = int.Parse(strArr[1]);

            if (strArr.Length > 2)
            {
                result._m_sNumberVariable = WCGVariableGroupObj.readVariableGroup(strArr[2], "Coll_Resources 收集资源的效果高级公式错误： ");
            }

            return result;
        }
        catch (Exception)
        {
            Debug.LogError("效果配置错误 - Coll_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }
    }
}
