/*
 * Abstract serializable base that gives each group colour entry the groupID that lookups match
 * against.
 */
using UnityEngine;
using System;

[Serializable]
public abstract class WCGBaseGroupColorInfo
{
	public long groupID;
}
