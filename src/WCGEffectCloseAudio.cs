/*
 * Parses a CLOSE_AUDIO effect string into a list of audio IDs, one long per colon-separated field.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// desc:技能效果--关闭音效
/// </summary>
public class WCGEffectCloseAudio : _AWCGEffectInfo
{
	/// <summary>
	/// The list is initialised inline, so a returned effect's AudioList is never null.
	/// </summary>
	private List<long> _m_lAudioList = new List<long>();

	public WCGEffectCloseAudio()
	{
		
	}

	public List<long> AudioList
	{
		get {
			return _m_lAudioList;
		}
	}

	public override EWCGEffectType effectType
	{
		get
		{
			return EWCGEffectType.CLOSE_AUDIO;
		}
	}

	public static WCGEffectCloseAudio readVariable(string _str)
	{
		WCGEffectCloseAudio effectInfo = new WCGEffectCloseAudio();
		
		string[] strArr = _str.Split(new char[]{':'});
		
		if (strArr.Length == 0)
		{
			UnityEngine.Debug.LogError("效果配置错误 - WCGEffectCloseAudio example: enum:audio_list: Error Str: " + _str);
			return null;
		}
		
		try
		{
			// One bad field discards the whole effect: "4:9" gives [4, 9], while "4:x", an empty
			// string or a trailing colon makes long.Parse throw and the method return null.
			for (int i = 0; i < strArr.Length; i++) {
				effectInfo._m_lAudioList.Add(long.Parse(strArr[i]));
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("效果配置错误 - WCGEffectCloseAudio example: enum:audio_list: Error Str: " + _str);
			return null;
		}

		return effectInfo;
	}
}
