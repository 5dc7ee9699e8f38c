/*
 * Group colour entry that adds separate colours for the self and enemy sides.
 */
using UnityEngine;
using System;

[Serializable]
public class WCGGGUIMonoBattlePlayerDetailGroupColorInfo : WCGBaseGroupColorInfo
{
    public Color groupColor;
    public Color enemyColor;
}
