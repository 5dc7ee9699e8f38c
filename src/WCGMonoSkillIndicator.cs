/*
 * Pairs a range tag component with an effect range type.
 */
using System;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGMonoSkillIndicator
{
    public _AWCGBasicRangeTagMono tagMono;
    public EWCGEffectRangeType rangeType;
}
