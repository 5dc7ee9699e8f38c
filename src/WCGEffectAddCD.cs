/*
 * Parses an ADD_CD effect string: field 0 becomes the CD group ID and field 1 the CD time, both as
 * long, with an optional variable group in field 2. Bad input is logged and yields null.
 */
using System;

/// <summary>
/// desc:技能效果--添加cd
/// </summary>
public class WCGEffectAddCD : _AWCGEffectInfo
{
	private long _m_lCDGroupID;
	private long _m_fCDTime;
	private WCGVariableGroupObj _m_sBuffTimeVariable;
	public WCGEffectAddCD()
	{
		
	}

	public long CDGroupID
	{
		get {
			return _m_lCDGroupID;
		}
	}

	public long CDTime
	{
		get {
			return _m_fCDTime;
		}
	}

	public WCGVariableGroupObj TimeVariable
	{
		get {
			return _m_sBuffTimeVariable;
		}
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.ADD_CD;
		}
	}
	
	public static WCGEffectAddCD readVariable(string _str)
	{
		WCGEffectAddCD effectInfo = new WCGEffectAddCD();
		
		string[] strArr = _str.Split(new char[]{':'});
		
		if (strArr.Length < 2)
		{
			UnityEngine.Debug.LogError("效果配置错误 - ADD_CD example: enum:buffGroupId:buffTime(:timeVariable) Error Str: " + _str);
			return null;
		}
		
		try
		{
			// long.Parse accepts only whole numbers, so "3:1.5" throws, is caught and gives null,
			// while "3:500" gives group 3 and time 500 with no variable group.
			effectInfo._m_lCDGroupID 			= long.Parse(strArr[0]);
			effectInfo._m_fCDTime 				= long.Parse(strArr[1]);

			if (strArr.Length > 2)
			{
				effectInfo._m_sBuffTimeVariable 	= WCGVariableGroupObj.readVariableGroup(strArr[2], "Add cd 效果时间高级公式错误： ");
			}
			
			return effectInfo;
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("效果配置错误 - ADD_BUF example: enum:buffId:buffTime(:timeVariable) Error Str: " + _str);
			return null;
		}
		
	}

}
