/*
 * Loads auto-battle data as a TextAsset by numeric id, using the same pattern as the AI loader.
 * The singleton WCGAutoBattlResCore creates a WCGAutoBattleLoadedObjInfo for each (mainId, subId)
 * pair. That info tells the base classes to fetch object "ab_<mainId>" from "refdata/ab_refdata"
 * through WCGGameResCore, and it wraps results in WCGAutoBattleResObj. Cloning returns the shared
 * loaded asset, so the release hooks stay empty.
 */
using GarvaFen;
using UnityEngine;

public class WCGAutoBattlResCore : _ATALObjCore<TextAsset>
{
    /// <summary>
    /// The instance is created eagerly; the getter rebuilds it only if this field has been nulled.
    /// </summary>
    private static WCGAutoBattlResCore _g_instance = new WCGAutoBattlResCore();

    public WCGAutoBattlResCore() { }

    public static WCGAutoBattlResCore instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGAutoBattlResCore();
            }
            return _g_instance;
        }
    }

    protected override _ATALLoadedObjInfo<TextAsset> _createLoadedObjInfo(int _mainId, int _subId)
    {
        return new WCGAutoBattleLoadedObjInfo(_mainId, _subId);
    }
}

public class WCGAutoBattleLoadedObjInfo : _ATALLoadedObjInfo<TextAsset>
{
    protected internal WCGAutoBattleLoadedObjInfo(int _mainId, int _subId)
        : base(_mainId, _subId)
    {
    }

    protected override _ATALObjResObj<TextAsset> _createResObj()
    {
        return new WCGAutoBattleResObj(this);
    }
    protected override ALResourceCore _getALResourceCore()
    {
        return WCGGameResCore.instance;
    }
    protected override string _getAssetPath(int _mainId, int _subId)
    {
        return "refdata/ab_refdata";
    }
    protected override string _getObjName(int _mainId, int _subId)
    {
        // Only mainId takes part in the name, so mainId 12 gives "ab_12" for every subId.
        return "ab" + "_" + _mainId;
    }
    protected override _ATALObjCore<TextAsset> _getObjCore()
    {
        return WCGAutoBattlResCore.instance;
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onInitObj(TextAsset _obj)
    {
    }
    protected internal override TextAsset _cloneObj()
    {
        // Returns the loaded asset itself, so every user shares one TextAsset and _releaseCloneObj
        // has nothing to free.
        return obj;
    }
    protected internal override void _releaseCloneObj(TextAsset _obj)
    {
    }
}

public class WCGAutoBattleResObj : _ATALObjResObj<TextAsset>
{
    public WCGAutoBattleResObj(_ATALLoadedObjInfo<TextAsset> _loadedInfo)
        : base(_loadedInfo)
    {
    }

    public override _ATALObjResObj<TextAsset> cloneResObj()
    {
        // The clone reuses the same loaded info, so it refers to the same asset as the original.
        return new WCGAutoBattleResObj(loadedInfo);
    }
}
