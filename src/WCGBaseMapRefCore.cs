using System;
using System.Xml.Serialization;
using GarvaFen;

/// <summary>
/// A ref set whose resource core, bundle path and object name are fixed at construction.
/// </summary>
public class WCGBaseMapRefCore<T> : _ATALBasicRefSetCore<T>, _IWCGInitRefObj where T : _IALBasicRefObj
{
    public WCGBaseMapRefCore(ALResourceCore _resCore, string _assetPath, string _objName)
    {
        _m_rcResCore = _resCore;
        _m_sAssetPath = _assetPath;
        _m_sObjName = _objName;
    }

    protected override ALResourceCore _resCore { get { return _m_rcResCore; } }
    protected override string _assetPath { get { return _m_sAssetPath; } }
    protected override string _objName { get { return _m_sObjName; } }

    private ALResourceCore _m_rcResCore;
    private string _m_sAssetPath;
    private string _m_sObjName;

    /// <summary>
    /// Lets loaders start initialisation through _IWCGInitRefObj by forwarding to the base init.
    /// </summary>
    void _IWCGInitRefObj.init(Action _call)
    {
        init(_call);
    }
}
