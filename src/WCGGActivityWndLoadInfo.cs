/// <summary>
/// Loads one activity window prefab asynchronously and wraps it, depending on the window type given
/// at construction, either as a list-grid item window or as a detail window. _loadOp starts the
/// asset load. _loadUIDelegate then instantiates the named object, parents it under the given
/// transform with zero local position and unit scale, wraps it and hides it, and it marks loading
/// done on every path, including failures. showWnd, hideWnd and refreshWidow forward to whichever
/// wrapper exists, and _discard discards both wrappers and clears the stored references.
/// </summary>
public class WCGGActivityWndLoadInfo : GarvaFen._AALBasicLoadObj
{
    // ========== constructor ==========
    public WCGGActivityWndLoadInfo(long _activityId, EWCGGGUIActivityWndType _type, WCGCommonAssetPathInfo _info, UnityEngine.Transform _parent)
    {
        _m_lActivityId = _activityId;
        _m_eActivityWndType = _type;
        _m_AssetInfo = _info;
        _m_parent = _parent;
        _m_wActivityWnd = null;
        _m_wActivityDetailWnd = null;
    }

    // ========== function ==========
    public WCGCommonAssetPathInfo noticeInfo
    {
        get { return _m_AssetInfo; }
    }

    // ---------- 活动列表窗口 ----------
    public WCGGGUIWndActivityItemWnd activityWnd
    {
        get { return _m_wActivityWnd; }
    }

    // ---------- 活动详情窗口 ----------
    public WCGGGUIWndActivityItemDetailWnd activityDetailWnd
    {
        get { return _m_wActivityDetailWnd; }
    }

    protected override void _loadOp()
    {
		WCGGameResCore.instance.loadAsset(_m_AssetInfo.assetPath, _loadUIDelegate);
    }

    /// <summary>
    /// Every early return still calls _setLoadDone, so a failed load does not stay pending. A
    /// failure leaves both wrappers null, and isLoadSuccess then reports false.
    /// </summary>
    protected void _loadUIDelegate(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
    {
        if(_isSuc == false)
        {
            UnityEngine.Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");
            _setLoadDone();
            return;
        }

        UnityEngine.GameObject templateItemObj = _assetObj.load(_m_AssetInfo.wndObjName) as UnityEngine.GameObject;
        if(null == templateItemObj)
        {
            UnityEngine.Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");
            _setLoadDone();
            return;
        }

		UnityEngine.GameObject itemWnd = UnityEngine.GameObject.Instantiate(templateItemObj) as UnityEngine.GameObject;
		if (null == itemWnd)
        {
			_setLoadDone();
			return;
		}

        // Any type other than GRID_TEMPLATE builds a detail window here.
        if(_m_eActivityWndType == EWCGGGUIActivityWndType.GRID_TEMPLATE)
        {
			WCGGGUIMonoActivityItemWnd monoWnd = itemWnd.GetComponent<WCGGGUIMonoActivityItemWnd>();
			if(null == monoWnd)
            {
				_setLoadDone();
				return;
			}

			_m_wActivityWnd = new WCGGGUIWndActivityItemWnd(monoWnd, _m_lActivityId);
			_m_wActivityWnd.go.transform.SetParent(_m_parent);
			_m_wActivityWnd.go.transform.localPosition = UnityEngine.Vector3.zero;
			_m_wActivityWnd.go.transform.localScale = UnityEngine.Vector3.one;
			// The new window starts hidden until showWnd is called.
			_m_wActivityWnd.hideWnd();
        }
        else
        {
            WCGGGUIMonoActivityItemDetailWnd monoWnd = itemWnd.GetComponent<WCGGGUIMonoActivityItemDetailWnd>();
            if (null == monoWnd)
            {
                _setLoadDone();
                return;
            }

			_m_wActivityDetailWnd = new WCGGGUIWndActivityItemDetailWnd(monoWnd);
			_m_wActivityDetailWnd.go.transform.SetParent(_m_parent);
			_m_wActivityDetailWnd.go.transform.localPosition = UnityEngine.Vector3.zero;
			_m_wActivityDetailWnd.go.transform.localScale = UnityEngine.Vector3.one;
			_m_wActivityDetailWnd.hideWnd();
        }

        _setLoadDone();
    }


    public void showWnd()
	{
        if(_m_wActivityWnd != null)
        {
			_m_wActivityWnd.showWnd();
        }

		if (_m_wActivityDetailWnd != null)
		{
			_m_wActivityDetailWnd.showWnd();
        }
    }

    /// <summary>
    /// Only windows currently shown are refreshed, and the list window's refresh does not use
    /// _activity.
    /// </summary>
    public void refreshWidow(WCGActivityInfo _activity)
    {
        if (_m_wActivityWnd != null && _m_wActivityWnd.isShow)
        {
            _m_wActivityWnd.refresh(false);
        }

        if (_m_wActivityDetailWnd != null && _m_wActivityDetailWnd.isShow)
        {
            _m_wActivityDetailWnd.refreshWindow(_activity);
        }
    }

    public void hideWnd()
	{
		if (_m_wActivityWnd != null)
		{
			_m_wActivityWnd.hideWnd();
        }

		if (_m_wActivityDetailWnd != null)
		{
			_m_wActivityDetailWnd.hideWnd();
		}
    }

	/// <summary>
	/// Each wrapper is discarded before its reference is cleared, and the activity id is reset to
	/// 0.
	/// </summary>
	protected override void _discard()
	{
		if (_m_wActivityWnd != null)
		{
			_m_wActivityWnd.discard();
		}

		_m_wActivityWnd = null;

        if(_m_wActivityDetailWnd != null)
        {
            _m_wActivityDetailWnd.discard();
        }

        _m_wActivityDetailWnd = null;

        _m_AssetInfo = null;
        _m_parent = null;
        _m_wActivityWnd = null;
        _m_wActivityDetailWnd = null;
        _m_lActivityId = 0;
    }

    /// <summary>
    /// Only GRID_TEMPLATE and STEP_TEMPLETE_GRID are checked; any other type yields false.
    /// </summary>
    public bool isLoadSuccess()
    {
        if(_m_eActivityWndType == EWCGGGUIActivityWndType.GRID_TEMPLATE)
        {
            if (_m_wActivityWnd != null && _m_wActivityWnd.wnd != null)
            {
                return true;
            }
        }
        else if(_m_eActivityWndType == EWCGGGUIActivityWndType.STEP_TEMPLETE_GRID)
        {

            if (_m_wActivityDetailWnd != null && _m_wActivityDetailWnd.wnd != null)
            {
                return true;
            }
        }

        return false;
    }

    // ========== private member ==========
    private WCGCommonAssetPathInfo _m_AssetInfo;
    private UnityEngine.Transform _m_parent;

    /// <summary>
    /// Fixed at construction; it decides which wrapper the loader builds and which one
    /// isLoadSuccess checks.
    /// </summary>
    private EWCGGGUIActivityWndType _m_eActivityWndType;

    // ---------- 活动列表窗口 ----------
    private WCGGGUIWndActivityItemWnd _m_wActivityWnd;

    // ---------- 活动详情窗口 ----------
    private WCGGGUIWndActivityItemDetailWnd _m_wActivityDetailWnd;

    // ---------- 活动Id ----------
    private long _m_lActivityId;
}
