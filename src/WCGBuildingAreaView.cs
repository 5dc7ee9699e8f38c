/*
 * Tints the sprites marking a building area according to whether the spot is walkable and in
 * range. WCGBuildingAreaView passes each check to every item, and each item picks one of its three
 * inspector colours.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGBuildingAreaViewItemInfo
{
    public SpriteRenderer chgColorSprite;
    public Color canBuildColor;
    public Color canNotBuildColor;
    public Color canBuildNotTrueAreaColor;
    /// <summary>
    /// Walkable and in range picks canBuildColor. Not walkable picks canNotBuildColor whatever the
    /// range. Walkable but out of range picks canBuildNotTrueAreaColor.
    /// </summary>
    public void changeViewColor(bool _walkable, bool _inRange, EWCGMoveType _movetype)
    {
        if (_walkable && _inRange)
        {
            _chgColor(canBuildColor);
        }
        else if (!_walkable)
        {
            _chgColor(canNotBuildColor);
        }
        else
        {
            _chgColor(canBuildNotTrueAreaColor);
        }
    }
    protected void _chgColor(Color _color)
    {
        if (null == chgColorSprite)
        {
            return;
        }
        chgColorSprite.color = _color;
    }
} 
public class WCGBuildingAreaView : MonoBehaviour
{
    public List<WCGBuildingAreaViewItemInfo> chgColorSpriteList;
    public void changeViewColor(bool _walkable, bool _inRange, EWCGMoveType _movetype)
    {
        for (int i = 0; i < chgColorSpriteList.Count; ++i)
        {
            if (null == chgColorSpriteList[i])
            {
                continue;
            }
            chgColorSpriteList[i].changeViewColor(_walkable, _inRange, _movetype);
        }
    }

    /// <summary>
    /// Only the tinted sprites' objects change layer, not this root.
    /// </summary>
    public void setLayer(int _layer)
    {
        for (int i = 0; i < chgColorSpriteList.Count; ++i)
        {
            if (null != chgColorSpriteList[i].chgColorSprite)
            {
                chgColorSpriteList[i].chgColorSprite.gameObject.layer = _layer;
            }
        }
    }
}
