/*
 * Wraps the new-tag marker for a card as a sub-prefab object under a given parent transform, and
 * remembers which card it belongs to. The constructor copies the asset path and window object name
 * out of the path info. The overridden properties hand those two values, plus the game resource
 * core, to the base class. The discard, hide, show and init-done hooks add nothing of their own.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUICardCommonNewTag : _ATALSubPrefabObj<ALBasicSubPrefabMono>
{
    #region Param
    private string _m_sAssetPath;
    private string _m_sObjName;
    private long _m_lCardId;
    #endregion
    
    
    #region Constructor & Destructor

    public WCGGGUICardCommonNewTag(WCGCommonAssetPathInfo _assetPathInfo, Transform _parent,long _cardId) : base(_parent)
    {
        _m_sAssetPath = _assetPathInfo.assetPath;
        _m_sObjName = _assetPathInfo.wndObjName;
        _m_lCardId = _cardId;
    }
    #endregion
    
    
    #region Property

    public long cardId
    {
        get
        {
            return _m_lCardId;
        }
    }

    protected override string _monoAssetPath
    {
        get{
            return _m_sAssetPath;
        }
    }
    protected override string _monoObjName
    {
        get{
            return _m_sObjName;
        }
    }
    protected override ALResourceCore _resourceCore
    {
        get{
            return WCGGameResCore.instance;
        }
    }
    #endregion
    
    #region Overrides
    protected override void _onDiscard()
    {

    }

    protected override void _onHide()
    {

    }

    protected override void _onShow()
    {

    }

    protected override void _onInitDone()
    {

    }
    #endregion
}
