/*
 * Ties a platform sprite, picked by main and sub id, to the platform resource and sprite cores.
 * The asset path depends only on the main id, so all sub ids of one main id load from the same
 * asset and differ only by object name.
 */
using GarvaFen;

/// <summary>
/// Loaded platform sprite: the sprite is shared, not cloned, as in WCGGSpriteLoadedObjInfo.
/// </summary>
public class WCGPSpriteLoadedObjInfo : _ATALLoadedObjInfo<UnityEngine.Sprite>
{
    protected internal WCGPSpriteLoadedObjInfo(WCGPSpriteIndex _indexInfo) : base(_indexInfo)
    {
    }

    protected internal WCGPSpriteLoadedObjInfo(int _mainId, int _subId) : base(_mainId, _subId)
    {
    }

    protected override string _getAssetPath(int _mainId, int _subId)
    {
        return WCGPSpriteIndex.getAssetPath(_mainId);
    }

    protected override string _getObjName(int _mainId, int _subId)
    {
        return WCGPSpriteIndex.getObjName(_mainId, _subId);
    }

    protected override ALResourceCore _getALResourceCore()
    {
        return WCGPlatResCore.instance;
    }

    protected override _ATALObjCore<UnityEngine.Sprite> _getObjCore()
    {
        return WCGPSpriteResCore.instance;
    }

    protected override _ATALObjResObj<UnityEngine.Sprite> _createResObj()
    {
        return new WCGPSpriteResObj(this);
    }

    /// <summary>
    /// Every user gets the one loaded sprite, so there is nothing to free on release and nothing to
    /// set up on init.
    /// </summary>
    protected internal override UnityEngine.Sprite _cloneObj()
    {
        return obj;
    }

    protected internal override void _releaseCloneObj(UnityEngine.Sprite _obj)
    {
    }

    protected override void _onInitObj(UnityEngine.Sprite _obj)
    {
    }

    protected override void _onDiscard()
    {
    }
}
