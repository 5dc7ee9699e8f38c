/*
 * Serializable pairing of a recommendCondition value with its condition tab component.
 */
using System;
using UnityEngine;
using LitJson;
using GarvaFen;

[Serializable]
public class WCGGGUICardConditionTabMono
{
    public int recommendCondition;  
    public WCGGGUIMonoCardConditionTab monoTab;
}
