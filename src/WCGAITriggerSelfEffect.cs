/*
 * Builds a SELF_EFFECT trigger that wraps a new WCGEffectSerializeInfo filled from
 * effectType:targetType:info text.
 */
using System;
using UnityEngine;

public class WCGAITriggerSelfEffect : _AWCGBasicAITrigger
{
	private WCGEffectSerializeInfo _m_sEffectInfo;

	public WCGAITriggerSelfEffect()
    {}

    public WCGEffectSerializeInfo EffectInfo {
        get{
            return _m_sEffectInfo;
        }
    }

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.SELF_EFFECT;
        }
    }

    public static WCGAITriggerSelfEffect read(string _infoStr)
    {
        WCGAITriggerSelfEffect _tempResult = new WCGAITriggerSelfEffect();
        // The split is capped at three parts so the info part keeps its own colons: "a:b:c:d"
        // leaves "c:d" as the third part.
        string[] _tempInfoList = _infoStr.Split(new char[]{':'}, 3);

        // Fewer than three parts returns null without logging. An unknown enum name makes
        // Enum.Parse throw, and read does not catch that.
        if (_tempInfoList.Length < 3) {
            return null;
        }

        WCGEffectSerializeInfo _tempEffectInfo = new WCGEffectSerializeInfo();

        _tempResult._m_sEffectInfo = _tempEffectInfo;

        _tempEffectInfo.effect_type = (EWCGEffectType)Enum.Parse(typeof(EWCGEffectType), _tempInfoList[0], true);

        _tempEffectInfo.target_type = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), _tempInfoList[1], true);

        _tempEffectInfo.effect_info_str = _tempInfoList[2];

        return _tempResult;
    }
}
