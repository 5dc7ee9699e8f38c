/*
 * Serializable pairing of a card detail tab type with its background objects.
 */
using System;
using System.Collections.Generic;  
using UnityEngine;
using LitJson;
using GarvaFen;

[Serializable]
public class WCGGGUIMonoTabBg
{
    public WCGUICardDetailTabEnum tabType;

    // 最多按照 "美工布局.psd" 放3个Bg 
    public List<GameObject> bgList;
}
