/// <summary>
/// 战斗用的属性
/// </summary>
using GarvaFen;
using UnityEngine;

public class WCGGGUIBodyActorLoadInfo : _AALBasicLoadObj
{    
    private WCGActorRefObj _m_arActorRef;
    private WCGCommonAssetPathInfo _m_AssetInfo;
    private Transform _m_parent;
    private int _m_iparentOrderInlayer;
    private WCGGGUIWndBodyActorItem _m_wnd;

    /// <summary>
    /// Takes the asset path and the object name from the actor's body_texture, so the actor
    /// reference and its body_texture must be non-null. The window stays null until a load
    /// finishes.
    /// </summary>
    public WCGGGUIBodyActorLoadInfo(WCGActorRefObj _actorRef, Transform _parent, int _parentOrderInLayer)            
    {                                                               
        _m_arActorRef = _actorRef;
        _m_AssetInfo = new WCGCommonAssetPathInfo { assetPath = _actorRef.body_texture.assetPath, wndObjName = _actorRef.body_texture.objName };
        _m_parent = _parent;
        _m_iparentOrderInlayer = _parentOrderInLayer;
        _m_wnd = null;
    }                                                               
    /// <summary>
    /// Used when only a path is known. actorRef then returns null for the life of this object.
    /// </summary>
    public WCGGGUIBodyActorLoadInfo(WCGCommonAssetPathInfo _pathInfo, Transform _parent, int _parentOrderInLayer)            
    {                                                           
        _m_arActorRef = null;
        _m_AssetInfo = _pathInfo;
        _m_parent = _parent;
        _m_iparentOrderInlayer = _parentOrderInLayer;
        _m_wnd = null;
    }

    public WCGActorRefObj actorRef
    {
        get
        {
            return _m_arActorRef;
        }
    }

    public WCGCommonAssetPathInfo assetInfo
    {
        get
        {
            return _m_AssetInfo;
        }
    }

    /// <summary>
    /// Null until _loadUIDelegate has instantiated the prefab and found its mono component, and
    /// null again after discard.
    /// </summary>
    public WCGGGUIWndBodyActorItem wnd
    {
        get
        {
            return _m_wnd;
        }
    }                                                 

    protected override void _loadOp()
    {
        // The bundle arrives asynchronously in _loadUIDelegate, which is where the load is marked
        // done.
        WCGGameResCore.instance.loadAsset(_m_AssetInfo.assetPath, _loadUIDelegate, null);
    }                                                               
    /// <summary>
    /// Every exit calls _setLoadDone, failures included, so anything waiting on the load sees it
    /// finish even when wnd stays null.
    /// </summary>
    protected void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)      
    {
        if (false == _isSuc)                                            
        {                                                               
            Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");
            _setLoadDone();                                             
            return;
        }
        GameObject preFab = _assetObj.load(_m_AssetInfo.wndObjName) as GameObject;
        if (null == preFab)
        {
            Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");
            _setLoadDone();
            return;
        }                                                             

        var goinst = (GameObject)GameObject.Instantiate(preFab);    
        if (null == goinst)                                           
        {
            _setLoadDone();
            return;
        }

        // If the prefab has no WCGGGUIMonoBodyActorItem component, no window wrapper is created
        // and the load ends with wnd null.
        var monoWnd = goinst.GetComponent<WCGGGUIMonoBodyActorItem>();

        if (null == monoWnd)
        {          
            _setLoadDone();
            return;
        }
        _m_wnd = new WCGGGUIWndBodyActorItem(monoWnd);

        // Parenting first and then resetting local position and scale puts the item at the
        // parent's origin at unit size, whatever the prefab's own transform was.
        _m_wnd.go.transform.SetParent(_m_parent);
        _m_wnd.go.transform.localPosition = Vector3.zero;
        _m_wnd.go.transform.localScale = Vector3.one;
       
                
        if (null != _m_wnd.wnd)
        {
            if (null != monoWnd.srSpriteRendererList)
            {
                SpriteRenderer child = null;
                for (int i = 0; i < monoWnd.srSpriteRendererList.Count; i++)
                {
                    child = monoWnd.srSpriteRendererList[i];
                    if (child == null)
                    {
                        continue;
                    }
                    // The parent's order is added rather than assigned, so the prefab's internal
                    // layering is kept. A sprite at order 2 under a parent order of 100 ends at
                    // 102.
                    child.sortingOrder = _m_iparentOrderInlayer + child.sortingOrder;
                }   
            }
           

            if (null != monoWnd.particleSysRendererList)
            {
                Renderer child = null;
                for (int i = 0; i < monoWnd.particleSysRendererList.Count; i++)
                {
                    child = monoWnd.particleSysRendererList[i];
                    if (child == null)
                    {
                        continue;
                    }
                    // Particle renderers get the same offset so effects stay layered against the
                    // sprites.
                    child.sortingOrder = _m_iparentOrderInlayer + child.sortingOrder;
                }   
            }
            
        }                   

        // A loaded item starts hidden; showing it is up to whoever reads wnd.
        _m_wnd.hideWnd();
        _setLoadDone();                                                 
    }                                                               

    /// <summary>
    /// Discards the window before dropping every reference, so wnd, actorRef and assetInfo all read
    /// null afterwards.
    /// </summary>
    protected override void _discard()                              
    {
        if (_m_wnd != null)
        {
            _m_wnd.discard();
        }
        _m_wnd = null;

        _m_arActorRef = null;
        _m_AssetInfo = null;
        _m_parent = null;
    }                                                               
}
