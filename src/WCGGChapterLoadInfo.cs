/*
 * Loads a window prefab from an asset bundle, instantiates it under a given parent, wraps it in a
 * common prefab-show window and leaves it hidden. _loadOp starts the load through the game
 * resource core, and _loadUIDelegate receives the result. The callback instantiates the object,
 * adds the parent's sorting order to each listed sprite renderer, hides the window, and then
 * reports the load as done. _discard releases the wrapper, so wnd is null before a successful load
 * and after discarding.
 */
using GarvaFen;
using UnityEngine;

public class WCGGChapterLoadInfo : _AALBasicLoadObj
{
    private WCGCommonAssetPathInfo _m_AssetInfo;
    private Transform _m_parent;
    /// <summary>
    /// Added to each sprite renderer's own sortingOrder, so a parent order of 100 and a sprite
    /// order of 3 give 103.
    /// </summary>
    private int _m_iparentOrderInlayer;

    private WCGGGUIWndCommonPrefabShow _m_wnd;


    public WCGGChapterLoadInfo(WCGCommonAssetPathInfo _info, Transform _parent, int _parentOrderInLayer)
    {
        _m_AssetInfo = _info;
        _m_parent = _parent;
        _m_iparentOrderInlayer = _parentOrderInLayer;
        _m_wnd = null;
    }

    //发布属性

    public WCGGGUIWndCommonPrefabShow gradeWnd
    {
        get { return _m_wnd; }
    }

    public WCGCommonAssetPathInfo noticeInfo
    {
        get { return _m_AssetInfo; }
    }

    /// <summary>
    /// Returns the same field as gradeWnd.
    /// </summary>
    public WCGGGUIWndCommonPrefabShow wnd {
        get { return _m_wnd; }
    }

    //重载方法

    protected override void _loadOp()
    {
        // Returns before the asset is ready; the result arrives later through _loadUIDelegate.
        WCGGameResCore.instance.loadAsset( _m_AssetInfo.assetPath, _loadUIDelegate);
    }

    protected void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
    {
        if (!_isSuc)
        {
            Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");
            _setLoadDone();
            return;
        }
        GameObject tempGo = _assetObj.load(_m_AssetInfo.wndObjName) as GameObject;
        if (tempGo == null)
        {
            Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");
            // These early returns still call _setLoadDone, so the load reports completion with wnd
            // left null.
            _setLoadDone();
            return;
        }
        GameObject tempPrefab = Object.Instantiate(tempGo) as GameObject;
        if (tempPrefab == null)
        {
            _setLoadDone();
            return;
        }
        WCGGGUIMonoCommonPrefabShow tempMono = tempPrefab.GetComponent<WCGGGUIMonoCommonPrefabShow>();
        if (tempMono == null)
        {
            _setLoadDone();
            return;
        }
        _m_wnd = new WCGGGUIWndCommonPrefabShow(tempMono);

        // Position and scale are reset after parenting, so the window sits at the parent's origin
        // with unit scale.
        _m_wnd.go.transform.SetParent(_m_parent);
        _m_wnd.go.transform.localPosition = Vector3.zero;
        _m_wnd.go.transform.localScale = Vector3.one;

        if(_m_wnd.wnd != null && _m_wnd.wnd.srSpriteRendererList != null)
        {
            SpriteRenderer tempSp = null; 
            for (int i = 0; i < _m_wnd.wnd.srSpriteRendererList.Count; i++)
            {
                tempSp = _m_wnd.wnd.srSpriteRendererList[i];
                if (tempSp == null)
                    continue;
                // The offset is added to the value in the prefab, so each instantiated copy is
                // shifted once.
                tempSp.sortingOrder = _m_iparentOrderInlayer + tempSp.sortingOrder;
            }
        }

        // The window stays hidden after loading; whoever uses wnd must show it.
        _m_wnd.hideWnd();

        _setLoadDone();
    }

    protected override void _discard()
    {
        if (_m_wnd != null)
        {
            _m_wnd.discard();
        }
        _m_wnd = null;
    }
}
