/*
 * Serializable pairing of a card view tab type with its toggle.
 */
using System;

using GarvaFen;
using LitJson;
using UnityEngine;

[Serializable]
public class WCGGGUICardViewTabMono 
{
    public EWCGCardViewTab type;
    public WCGGGUIMonoCommonToggle monoTab;
}
