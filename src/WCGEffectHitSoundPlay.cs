/*
 * Stores a hit-material enum value parsed from the entire config string, for a hit-sound effect.
 */
using System;
using UnityEngine;

public class WCGEffectHitSoundPlay : _AWCGEffectInfo
{
    private EWCGHitMaterialType _m_eHitmaterialType;
    #region property
    
    public EWCGHitMaterialType HitMaterialType
    {
        get
        {
            return _m_eHitmaterialType;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.HIT_SOUND_PLAY;
        }
    }
    #endregion

    public static WCGEffectHitSoundPlay readVariable(string _str)
    {
        WCGEffectHitSoundPlay obj = new WCGEffectHitSoundPlay();

        try
        {
            // No ignoreCase argument is passed, so the name must match case exactly. On failure
            // the error is logged and the object is still returned, holding the enum's default
            // (zero) value.
            obj._m_eHitmaterialType = (EWCGHitMaterialType)Enum.Parse(typeof(EWCGHitMaterialType), _str);
            return obj;
        }

        catch (Exception ex)
        {
            Debug.LogError("Error Format for WCGEffectHitSoundPlay -  example: EWCGHitMaterialType.... Error Str: " + _str);

        }
        return obj;
    }
}
