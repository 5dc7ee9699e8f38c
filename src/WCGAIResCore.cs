/*
 * Loads AI data as a TextAsset by numeric id through the shared game resource core. The singleton
 * WCGAIResCore creates a WCGAILoadedObjInfo for each (mainId, subId) pair, and the base classes
 * use it. That info object supplies the asset path, the object name, the resource core to load
 * through and the WCGAIResObj wrapper. Cloning hands back the loaded TextAsset itself, so the
 * discard, init and release hooks have nothing to do.
 */
using GarvaFen;
using UnityEngine;

public class WCGAIResCore : _ATALObjCore<TextAsset>
{
    /// <summary>
    /// The instance is created when the class is initialised; the getter's null check only rebuilds
    /// it if this field has been set to null.
    /// </summary>
    private static WCGAIResCore _g_instance = new WCGAIResCore();

    public WCGAIResCore() { }

    public static WCGAIResCore instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGAIResCore();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// The base core calls this to build the per-id record that drives loading for that id pair.
    /// </summary>
    protected override _ATALLoadedObjInfo<TextAsset> _createLoadedObjInfo(int _mainId, int _subId)
    {
        return new WCGAILoadedObjInfo(_mainId,_subId);
    }
}

public class WCGAILoadedObjInfo : _ATALLoadedObjInfo<TextAsset>
{
    protected internal WCGAILoadedObjInfo(int _mainId, int _subId)
        : base(_mainId, _subId)
    {
    }

    protected override _ATALObjResObj<TextAsset> _createResObj()
    {
        return new WCGAIResObj(this);
    }
    protected override ALResourceCore _getALResourceCore()
    {
        return WCGGameResCore.instance;
    }
    protected override string _getAssetPath(int _mainId, int _subId)
    {
        // Every AI id reads from the same asset; only the object name inside it changes.
        return "refdata/game_refdata";
    }
    protected override string _getObjName(int _mainId, int _subId)
    {
        // subId is ignored, so mainId 7 with any subId resolves to "ai_7".
        return "ai" + "_" + _mainId;
    }
    protected override _ATALObjCore<TextAsset> _getObjCore()
    {
        return WCGAIResCore.instance;
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onInitObj(TextAsset _obj)
    {
    }
    protected internal override TextAsset _cloneObj()
    {
        // No copy is made: every caller shares the one loaded TextAsset, which is why
        // _releaseCloneObj is empty.
        return obj;
    }
    protected internal override void _releaseCloneObj(TextAsset _obj)
    {
    }
}

public class WCGAIResObj : _ATALObjResObj<TextAsset>
{
    public WCGAIResObj(_ATALLoadedObjInfo<TextAsset> _loadedInfo)
        : base(_loadedInfo)
    {
    }

    public override _ATALObjResObj<TextAsset> cloneResObj()
    {
        // The new wrapper points at the same loaded info, so both wrappers refer to one asset.
        return new WCGAIResObj(loadedInfo);
    }
}
