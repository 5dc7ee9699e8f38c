/*
 * Wraps a single music index parsed from the whole config string for the PLAY_MUSIC tutorial
 * effect.
 */
using UnityEngine;

/// <summary>
/// 播放Music 和 BGSound 
/// </summary>
public class WCGTutorialEffectPlayMusic : _AWCGTutorialEffectInfo
{
    private long _m_lTargetMusicIndex;
    public long TargetMusicIndex { get { return _m_lTargetMusicIndex; } }

    public WCGTutorialEffectPlayMusic()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PLAY_MUSIC; }
    }

    public static WCGTutorialEffectPlayMusic readVariable(string _str)
    {
        WCGTutorialEffectPlayMusic info = new WCGTutorialEffectPlayMusic();
        // A failed parse is logged but the object is still returned with index 0, so this method
        // never returns null.
        try
        {
            info._m_lTargetMusicIndex = long.Parse(_str);
        }
        catch (System.Exception)
        {
            Debug.LogError("Error Format for WCGTutorialEffectPlayMusic -  example: long.... Error Str: " + _str);
        }
        return info;
    }
}
