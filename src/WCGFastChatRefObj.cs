/*
 * Holds one quick chat line and its sprite, keyed by its id.
 */
using System;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGFastChatRefObj : _IALBasicRefObj
{
    public long _refId{get{ return id;}}
    public long id;			//标识id
    public string chatText; //对话内容
    public WCGGSpriteIndex spriteIndex;
}
