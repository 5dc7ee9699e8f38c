/*
 * A reference-table set whose resource core, asset path and object name are passed to the
 * constructor. The overrides simply return those values to the base set. That lets one generic
 * class serve many tables without a subclass per table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GarvaFen;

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
    /// Runs _deal on every row in table order.
    /// </summary>
    public void dealAllRef(Action<T> _deal)
    {
        List<T> list = refList;
        for (int i = 0; list != null && i < list.Count; i++)
        {
            _deal(list[i]);
        }
    }

    /// <summary>
    /// The explicit interface implementation lets code holding only an _IWCGInitRefObj start this
    /// table's load, and it forwards the callback to the base init.
    /// </summary>
    void _IWCGInitRefObj.init(Action _call)
    {
        init(_call);
    }
}
