/*
 * Parses "basicValue:rate(:formula)" into an energy-gain effect with two integers and an optional
 * formula group. It returns null, with a logged message, on any malformed input.
 */
using UnityEngine;

public class WCGEffectAddSP : _AWCGEffectInfo
{
    private int _m_iBasicValue;
    private int _m_iRate;
	private WCGVariableGroupObj _m_sVariableObj;

	public WCGEffectAddSP()
	{
	}

	public int BasicValue{get{
				return _m_iBasicValue;
		}}

	public int Rate{get{
				return _m_iRate;
		}}

	public WCGVariableGroupObj VariableObj{get{
				return _m_sVariableObj;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_SP;
        }
    }

    public static WCGEffectAddSP readVariable(string _str)
    {
        WCGEffectAddSP result = new WCGEffectAddSP();
        string[] strArr = _str.Split(':');

        // Basic value and rate are both required. "10" alone is rejected, while "10:50" gives
        // basic 10, rate 50 and no formula.
        if (strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - ADD_SP example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            result._m_iBasicValue = int.Parse(strArr[0]);
            result._m_iRate = int.Parse(strArr[1]);

            // Only the part at index 2 is read as the formula. Any further colon-separated parts
            // are ignored.
            if (strArr.Length > 2)
            {
                result._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strArr[2], "Add_sp 增加能量高级公式错误： ");
            }

            return result;
        }
        catch (System.Exception )
        {
            Debug.LogError("效果配置错误 - ADD_SP example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }
    }
}
