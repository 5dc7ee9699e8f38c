/*
 * Holds one tutorial effect as its type plus raw parameter text, parsed from ';'-separated
 * "type:info" entries. The typed effect object is only built when effectInfo is first read.
 */
using System.Collections.Generic;
using System;

[System.Serializable]
public class WCGTutorialEffectSerializeInfo
{
    public EWCGTutorialEffectType effect_type;
    public string effect_info_str;

    /// <summary>
    /// Kept out of serialization, so only the type and the text are stored.
    /// </summary>
    [NonSerialized]
    private bool _m_bHasInit = false;
    [NonSerialized]
    private _AWCGTutorialEffectInfo _m_eiEffectInfo = null;

    public _AWCGTutorialEffectInfo effectInfo
    {
        get
        {
            if (!_m_bHasInit)
            {
                // The flag is set before reading, so a failed read throws once and later reads
                // return null without retrying.
                _m_bHasInit = true;

                //read
                _m_eiEffectInfo = _AWCGTutorialEffectInfo.readEffectInfo(effect_type, effect_info_str);
                if (null == _m_eiEffectInfo)
                {
                    throw new Exception("效果没有读取成功: " + effect_type + ":" + effect_info_str);
                }
            }
            return _m_eiEffectInfo;
        }
    }

    public static List<WCGTutorialEffectSerializeInfo> readEffectList(string _str)
    {
        if (null == _str || string.Empty == _str)
        {
            return null;
        }

        List<WCGTutorialEffectSerializeInfo> teiList = new List<WCGTutorialEffectSerializeInfo>();
        string[] strs = _str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string str in strs)
        {
            // At most two parts are kept: "A:x:y" keeps "x:y" whole as the info text, and an entry
            // without ':' gets null info.
            string[] strArr = str.Split(new char[] { ':' }, 2);
            if (strArr.Length < 1)
            {
                continue;
            }

            // Enum.Parse below throws on an unknown name, which aborts the whole list.
            WCGTutorialEffectSerializeInfo info = new WCGTutorialEffectSerializeInfo();
            //effect type
            info.effect_type = (EWCGTutorialEffectType)Enum.Parse(typeof(EWCGTutorialEffectType), strArr[0], true);
            //effect info str 
            info.effect_info_str = (2 == strArr.Length) ? strArr[1] : null;

            teiList.Add(info);
        }

        return teiList;
    }
}
