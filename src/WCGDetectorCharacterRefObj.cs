/*
 * Holds one blocked character string, keyed by its own id.
 */
using System;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGDetectorCharacterRefObj : _IALBasicRefObj
{
    public long _refId{get{return id;}}
    public long id;
    //屏蔽字符串
    public string illegal_character;
}
