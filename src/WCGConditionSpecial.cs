using System;
using UnityEngine;

/// <summary>
/// 特殊条件
/// </summary>
public class WCGConditionSpecial : _AWCGBasicSingleCondition
{
    private EWCGSpecialConditionType _m_eSpecialConditionType;
    public EWCGSpecialConditionType SpecialConditionType
    {
        get { return _m_eSpecialConditionType; }
    }

    private int _m_iEnableValue;
    public int EnableValue
    {
        get { return _m_iEnableValue; }
    }
	
	/// <summary>
	/// Initializes a new instance of the <see cref="WCGConditionSpecial"/> class.
	/// </summary>
	public WCGConditionSpecial()
	{
		// The default of 1 holds whenever the config gives only the special type and no enable
		// value.
		_m_iEnableValue = 1;
	}

	/// <summary>
	/// Gets the type of the condition.
	/// </summary>
	/// <value>The type of the condition.</value>
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPECIAL; }
    }

	/// <summary>
	/// Read the specified _str.
	/// </summary>
	/// <returns>The read.</returns>
	/// <param name="_str">String.</param>
    public static WCGConditionSpecial read(string _str)
    {
        WCGConditionSpecial cond = new WCGConditionSpecial();
        // Only the first two parts are read; any extra parts are ignored.
        string[] infoArray = _str.Split(':');
        try
        {
            cond._m_eSpecialConditionType = (EWCGSpecialConditionType)Enum.Parse(typeof(EWCGSpecialConditionType), infoArray[0], true);
            if (infoArray.Length > 1)
            {
                // A non-integer enable value drops the whole condition; the value is not limited
                // to 1 or 0.
                cond._m_iEnableValue = int.Parse(infoArray[1]);
            }

            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - SPECIAL example: EWCGSingleConditionType.SPECIAL:EWCGSpecialConditionType:(1 or 0)  Error Str: " + _str);
            return null;
        }
    }
}
