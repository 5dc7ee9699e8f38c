/*
 * Keeps a single sfx ID for a play-sfx effect, parsed as a long from the whole string.
 * readVariable returns null after logging if the text is not a valid long.
 */
using System;
using UnityEngine;

/// <summary>
/// 播放特效效果类
/// </summary>
public class WCGEffectPlaySfx : _AWCGEffectInfo
{
    private long _m_lSfxId;

    #region property
    
    public long SfxID
    {
        get { return _m_lSfxId; }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.PLAY_SFX;
        }
    }
    #endregion
    

        

    public static WCGEffectPlaySfx readVariable(string _str)
    {
        WCGEffectPlaySfx resObj = new WCGEffectPlaySfx();

        try
        {
            // Only a bare integer parses. Extra segments or a trailing colon end in the catch.
            resObj._m_lSfxId = long.Parse(_str);
            return resObj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - play_sfx example: enum:sfx_id: Error Str: " + _str);
            return null;
        }
        
    }
}
