/*
 * Holds one tutorial condition as a type plus its raw argument text. The concrete condition object
 * is built lazily through _AWCGBasicTutorialCondition.readCondition the first time condition is
 * read.
 */
using UnityEngine;
using System;

[Serializable]
public class WCGTutorialConditionObj
{
	public EWCGTutorialConditionType conditionType;

	[NonSerialized]
	private bool _m_bInit = false;
	[NonSerialized]
	private _AWCGBasicTutorialCondition _m_cConditionInfo = null;
	public _AWCGBasicTutorialCondition condition
	{
		get
		{
			// After the first read the raw text is cleared. The cached result, possibly null, is
			// returned on every later access.
			if (!_m_bInit) {
				_m_bInit = true;
				_m_cConditionInfo = _AWCGBasicTutorialCondition.readCondition(conditionType, infoStr);
		
				infoStr = string.Empty;
			}
			return _m_cConditionInfo;
		}
	}

    public string infoStr = string.Empty;

	public static WCGTutorialConditionObj readCondition(string _str)
	{
		int obj_idx = _str.IndexOf(':');

		// A missing colon, or one at index 0, logs a warning and yields null. For example,
		// "TUTORIAL_PLAYER_LEVEL:5" splits into that type and info "5".
		if (0 >= obj_idx)
		{
			UnityEngine.Debug.LogWarning( "空的条件字符串:" + _str );
			return null;
		}

		string typeStr = _str.Substring(0, obj_idx);
		// Enum.Parse is called outside any try, so an unknown type name throws out of this method
		// to its caller.
		EWCGTutorialConditionType cdType = (EWCGTutorialConditionType) Enum.Parse( typeof(EWCGTutorialConditionType) , typeStr, true);
		string infoStr = _str.Substring(obj_idx + 1);

		if (cdType == EWCGTutorialConditionType.NONE)
		{
			UnityEngine.Debug.LogWarning( "错误的条件类型:" + _str );
			return null;

		}
		return new WCGTutorialConditionObj(){conditionType = cdType, infoStr = infoStr};
	}
}
