/*
 * Loads audio prefabs as GameObjects by (mainId, subId) through the shared game resource core. The
 * singleton WCGGAudioResCore creates a WCGAudioLoadedObjInfo per id pair. That info defers the
 * asset path and the object name to WCGGAudioIndex, so the mapping from ids to assets lives there.
 * Cloning hands back the loaded GameObject itself, not a new instance, so the release hook is
 * empty.
 */
using UnityEngine;
using GarvaFen;

public class WCGGAudioResCore : _ATALObjCore<GameObject>
{
    /// <summary>
    /// The instance is created eagerly; the getter rebuilds it only if this field has been nulled.
    /// </summary>
    private static WCGGAudioResCore _g_instance = new WCGGAudioResCore();

    public WCGGAudioResCore() { }

    public static WCGGAudioResCore instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGAudioResCore();
            }
            return _g_instance;
        }
    }

    protected override _ATALLoadedObjInfo<GameObject> _createLoadedObjInfo(int _mainId, int _subId)
    {
        return new WCGAudioLoadedObjInfo(_mainId, _subId);
    }
}

public class WCGAudioLoadedObjInfo : _ATALLoadedObjInfo<GameObject>
{
    /// <summary>
    /// Lets a record be built straight from an audio index entry as well as from raw ids.
    /// </summary>
    public WCGAudioLoadedObjInfo(WCGGAudioIndex _indexInfo)
        : base(_indexInfo)
    {
    }
    public WCGAudioLoadedObjInfo(int _mainId, int _subId)
        : base(_mainId, _subId)
    {
    }

    protected override _ATALObjResObj<GameObject> _createResObj()
    {
        return new WCGAudioResObj(this);
    }
    protected override ALResourceCore _getALResourceCore()
    {
        return WCGGameResCore.instance;
    }
    protected override string _getAssetPath(int _mainId, int _subId)
    {
        // Unlike the name lookup, the asset path depends on mainId alone.
        return WCGGAudioIndex.getAssetPath(_mainId);
    }
    protected override string _getObjName(int _mainId, int _subId)
    {
        return WCGGAudioIndex.getObjName(_mainId, _subId);
    }
    protected override _ATALObjCore<GameObject> _getObjCore()
    {
        return WCGGAudioResCore.instance;
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onInitObj(GameObject _obj)
    {
    }
    protected internal override GameObject _cloneObj()
    {
        // Every caller gets the same loaded GameObject; nothing is instantiated, so there is
        // nothing to release.
        return obj;
    }
    protected internal override void _releaseCloneObj(GameObject _obj)
    {
    }
}
