/*
 * Builds a SOUND_PLAY effect by parsing each colon-separated field as a long audio id into a list
 * that is never null.
 */
using UnityEngine;
using System.Collections.Generic;

// 播放声音
public class WCGEffectSoundPlay : _AWCGEffectInfo
{
    private List<long>          _m_lAudioIDList;

    public WCGEffectSoundPlay()
    {
    }

    public List<long>     AudioIDList { get { return _m_lAudioIDList; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SOUND_PLAY;}}

    public static WCGEffectSoundPlay  readVariable(string _str)
    {
        WCGEffectSoundPlay res = new WCGEffectSoundPlay();
        res._m_lAudioIDList = new List<long>();

        string[] _strArr = _str.Split(':');
        // Each field has its own try. "10:x:12" logs one error and keeps 10 and 12, and an input
        // with no valid field leaves the list empty.
        for (int i = 0; i < _strArr.Length;i++ )
        {
            try
            {
                res._m_lAudioIDList.Add(long.Parse(_strArr[i]));
            }
            catch (System.Exception)
            {
                Debug.LogError("Error Format for WCGEffectSoundPlayer -  example: enum:groupId:groupId.... Error Str: " + _str);
            }
        }
        return res;
    }
}
