/*
 * Parses a SHOW_TIP AI trigger of the form type:time[:formula] by scanning for colons rather than
 * splitting. Everything after the second colon, further colons included, is therefore kept whole
 * as the variable-group text. The tip type is matched by name ignoring case, and the time falls
 * back to 0 when it does not parse.
 */
using UnityEngine;
using System;

/// <summary>
/// show tip.
/// </summary>
public class WCGAITriggerShowTip : _AWCGBasicAITrigger
{
	private EWCGActorTipType		_m_eTipType;
	private long					_m_lBasicTime;
	private WCGVariableGroupObj		_m_vgVariableGroupObj;

	public WCGAITriggerShowTip()
	{
	}
	
	public EWCGActorTipType tipType
	{
		get { return _m_eTipType; }
	}
	
	public long basicTime
	{
		get { return _m_lBasicTime; }
	}
	
	public WCGVariableGroupObj variableGroupObj
	{
		get { return _m_vgVariableGroupObj; }
	}
	
	public override EWCGAITriggerType triggerType
	{
		get { return EWCGAITriggerType.SHOW_TIP; }
	}

	public static WCGAITriggerShowTip read(string _infoStr)
	{
		WCGAITriggerShowTip _obj = new WCGAITriggerShowTip();
		
		int nIndex1 = _infoStr.IndexOf(':');
		// No colon (-1) or a colon at position 0 leaves no type name, so null is returned.
		if (0 >= nIndex1) {
			return null;
		}
		string type_str = _infoStr.Substring(0, nIndex1);
		// Enum.Parse throws for an unknown name, and nothing in read catches it, so that exception
		// reaches the caller.
		_obj._m_eTipType = (EWCGActorTipType)Enum.Parse(typeof(EWCGActorTipType), type_str, true);		
		
		int nIndex2 = _infoStr.IndexOf(':', nIndex1 + 1);
		if (-1 == nIndex2) {
			string time_str = _infoStr.Substring(nIndex1 + 1);
			if (!long.TryParse(time_str, out _obj._m_lBasicTime)) {
				_obj._m_lBasicTime = 0;
			}
		} else {
			string time_str = _infoStr.Substring(nIndex1 + 1, nIndex2 - nIndex1 - 1);
			if (!long.TryParse(time_str, out _obj._m_lBasicTime)) {
				_obj._m_lBasicTime = 0;
			}

			string sub_fomul = _infoStr.Substring(nIndex2 + 1);
			_obj._m_vgVariableGroupObj = WCGVariableGroupObj.readVariableGroup(sub_fomul, "show_tip err: ");
		}
		
		return _obj;
	}


}
