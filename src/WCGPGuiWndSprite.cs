using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// A sprite image that loads from the platform sprites (login and SDK icons) instead of the game's.
/// </summary>
public class WCGPGuiWndSprite : WCGGuiWndSprite
{
    public WCGPGuiWndSprite(Image _image)
        : base(_image)
    {
    }

    public void setTexture(WCGPSpriteIndex _spriteIndex)
    {
        if (_spriteIndex == null) { return; }
        setTexture(_spriteIndex.mainId, _spriteIndex.subId);
    }

    protected override _ATALObjCore<Sprite> _spriteCore
    {
        get { return WCGPSpriteResCore.instance; }
    }
}
