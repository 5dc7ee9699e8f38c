/*
 * Holds one sfx ID, parsed as a long from the entire config string. Non-numeric or out-of-range
 * text logs the error and yields null.
 */
using System;
using UnityEngine;

/// <summary>
/// 播放特效效果类
/// </summary>
public class WCGEffectPlayPosSfx : _AWCGEffectInfo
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
            return EWCGEffectType.PLAY_POS_SFX;
        }
    }
    #endregion
    

        

    public static WCGEffectPlayPosSfx readVariable(string _str)
    {
        WCGEffectPlayPosSfx resObj = new WCGEffectPlayPosSfx();

        try
        {
            // The string must be the bare number. Any extra segment, such as a trailing colon,
            // makes long.Parse throw.
            resObj._m_lSfxId = long.Parse(_str);
            return resObj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - play_pos_sfx example: enum:sfx_id: Error Str: " + _str);
            return null;
        }
        
    }
}
