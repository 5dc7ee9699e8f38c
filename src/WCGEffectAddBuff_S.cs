/*
 * Parses an ADD_BUF_S effect string into variable groups for the buff ID, the buff time and an
 * optional layer count, read from colon-separated fields 0, 1 and 2. A failure is logged and
 * yields null, and the parsed object reports its effectType as ADD_BUF.
 */
using System;

/// <summary>
/// desc:技能效果--群组添加buff
/// </summary>
public class WCGEffectAddBuff_S : _AWCGEffectInfo
{
	private WCGVariableGroupObj _m_sBuffIdVariable;
	private WCGVariableGroupObj _m_sBuffTimeVariable;
	private WCGVariableGroupObj _m_sBuffLayerVariable;

	public WCGEffectAddBuff_S()
	{

	}

	public WCGVariableGroupObj IdVariable
	{
		get {
			return _m_sBuffIdVariable;
		}
	}

	public WCGVariableGroupObj TimeVariable
	{
		get {
			return _m_sBuffTimeVariable;
		}
	}

	public WCGVariableGroupObj LayerVariable
	{
		get {
			return _m_sBuffLayerVariable;
		}
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.ADD_BUF;
		}
	}

	public static WCGEffectAddBuff_S readVariable(string _str)
	{
		WCGEffectAddBuff_S effectInfo = new WCGEffectAddBuff_S();
		
		string[] strArr = _str.Split(new char[]{':'});
		
		// Fewer than two fields is rejected. For example, "a:b" fills the ID and time and leaves
		// the layer group null, and fields past the third are ignored. _str must not be null,
		// since Split runs outside the try.
		if (strArr.Length < 2)
		{
			UnityEngine.Debug.LogError("效果配置错误 - ADD_BUF_S example: enum:buffId_s:buffTime_s(:buffLayer_s) Error Str: " + _str);
			return null;
		}
		
		try
		{
			effectInfo._m_sBuffIdVariable 	   = WCGVariableGroupObj.readVariableGroup(strArr[0], string.Empty);
			effectInfo._m_sBuffTimeVariable    = WCGVariableGroupObj.readVariableGroup(strArr[1], string.Empty);
			if (strArr.Length > 2)
			{
				effectInfo._m_sBuffLayerVariable    = WCGVariableGroupObj.readVariableGroup(strArr[2], string.Empty);
			}

			return effectInfo;
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("效果配置错误 - ADD_BUF example: enum:buffId:buffTime(:buffLayer:timeVariable:layerVariable) Error Str: " + _str);
			return null;
		}	
	}
}
