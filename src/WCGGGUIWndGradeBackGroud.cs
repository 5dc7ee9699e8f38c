/*
 * Plays the rank grade change after a battle. It loads the prefab for the previous grade and, when
 * the grade changed, the prefab for the new grade, both under the window's grade rectangle. A
 * two-step counter fires once both loads are counted, then a callback chain runs: show the old
 * grade and refresh its stars and score; on a change, play its hide, show the new grade and set
 * its stars. Every branch of the chain ends by hiding the window. Hiding runs and clears the
 * registered hide callbacks, and discarding frees both loaded grades.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndGradeBackGroud : _ATALBasicUIWnd<WCGGGUIMonoGradeBackGroud>
{

    public WCGGGUIWndGradeBackGroud() : base(EALUIWndLayer.ADDITION)
    {
        // The constructor overwrites the static instance, so instance returns the most recently
        // built window.
        _g_instance = this;
    }

    private static WCGGGUIWndGradeBackGroud _g_instance = null;

    public static WCGGGUIWndGradeBackGroud instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndGradeBackGroud();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoGradeBackGroud.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoGradeBackGroud.objName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    /// <summary>
    /// Multicast callback that runs on the next hide and is then cleared, so each registration
    /// fires at most once.
    /// </summary>
    System.Action _m_dOnWndHide;
    protected override void _onShowWnd() { }
    protected override void _onHideWnd() {
        if (_m_dOnWndHide != null)
        {
            _m_dOnWndHide();
            _m_dOnWndHide = null;
        }
    }
    protected override void _onReset() { }
    protected override void _onDiscard() {
        clearAllItem();

        _m_rResult = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    /// <summary>
    /// Discards any grade windows loaded for an earlier result before a new result loads its own.
    /// </summary>
    public void clearAllItem()
    {
        if (_m_liCurLoadInfo != null)
        {
            _m_liCurLoadInfo.discard();
        }
        _m_liCurLoadInfo = null;

        if (_m_liNextLoadInfo != null)
        {
            _m_liNextLoadInfo.discard();
        }
        _m_liNextLoadInfo = null;
    }

    public void regDelegateOnWndHide(System.Action _action)
    {
        // Null actions are ignored, so they never join the callback chain.
        if (_action == null)
        {
            return;
        }
        if (_m_dOnWndHide == null)
        {
            _m_dOnWndHide = _action;
        }
        else
        {
            _m_dOnWndHide += _action;
        }
    }

    /// <summary>
    /// Grade change direction for the current result, read by every step of the callback chain.
    /// </summary>
    EWCGGradeChange _m_eState;
    WCGBattleResult _m_rResult;
    public void refreshWidow(WCGBattleResult _battleResult)
    {
        if (_battleResult == null)
        {
            return;
        }
        _showGradeChanged(_battleResult);
    }

    WCGGGradeLoadInfo _m_liCurLoadInfo;
    WCGGGradeLoadInfo _m_liNextLoadInfo;
    private void _showGradeChanged(WCGBattleResult _battleResult)
    {
        if (_battleResult == null || null == wnd)
        {
            return;
        }

        clearAllItem();

        _m_rResult = _battleResult;

        // Two steps are counted: the previous-grade load, and either the new-grade load or the
        // immediate count at the else branch. _onAllInfoLoaded runs once both are done.
        ALStepCounter _stepCounter = new ALStepCounter();
        _stepCounter.chgTotalStepCount(2);
        _stepCounter.regAllDoneDelegate(_onAllInfoLoaded);

        WCGGradesRefObj _curLoadRef = _getGradeLoadInfo(_battleResult.lstGradeNum);
        // With no reference row for the previous grade, nothing loads and the counter never
        // completes, so no animation chain starts.
        if (_curLoadRef == null)
        {
            Debug.LogError("找不到WCGGradesRefObj, grade:  " + _battleResult.lstGradeNum);
            return;
        }

        _m_liCurLoadInfo = new WCGGGradeLoadInfo(_curLoadRef.grade_prefab, wnd.rectGrade);
        _m_liCurLoadInfo.load(_stepCounter.addDoneStepCount);
        _m_eState = _m_rResult.getGradeChangedResult();

        WCGGradesRefObj _nextLoadRef = null;
        // With no grade change, only the previous grade is loaded.
        if (_m_eState != EWCGGradeChange.NONE)
        {
            _nextLoadRef = _getGradeLoadInfo(_battleResult.nowGradeNum);
        }

        if (_nextLoadRef != null)
        {
            _m_liNextLoadInfo = new WCGGGradeLoadInfo(_nextLoadRef.grade_prefab, wnd.rectGrade);

            _m_liNextLoadInfo.load(_stepCounter.addDoneStepCount);
        }
        else
        {
            // Counts the second step at once when no new grade is loaded, either because there was
            // no change or because the new grade has no reference row, so the counter can still
            // reach two.
            _stepCounter.addDoneStepCount();
        }
    }

    protected void _onAllInfoLoaded()
    {
        // A failed load leaves wnd null; there is nothing to show, so the window closes.
        if (_m_liCurLoadInfo.wnd == null)
        {
            hideWnd();
            return;
        }
        // playShow receives the change state and the previous star count, and its callback picks
        // the star refresh by state.
        _m_liCurLoadInfo.wnd.playShow(_m_eState, _m_rResult.lstStarNum, () =>
        {
            // NONE refreshes stars from lstStarNum to nowStarNum and ends the chain with hideWnd.
            if (_m_eState == EWCGGradeChange.NONE)
            {
                _m_liCurLoadInfo.wnd.refreshGrade(
                     _m_rResult.lstGradeNum,
                     _m_rResult.lstStarNum,
                     _m_rResult.nowStarNum,
                     _m_rResult.lstScoreNum,
                     _m_rResult.nowScoreNum,
                     hideWnd);
            }
            else if (_m_eState == EWCGGradeChange.UP)
            {
                // UP refreshes stars up to lstGradeUpStar, then _switchGradeHide swaps to the new
                // grade.
                _m_liCurLoadInfo.wnd.refreshGrade(
                     _m_rResult.lstGradeNum,
                     _m_rResult.lstStarNum,
                     _m_rResult.lstGradeUpStar,
                     _m_rResult.lstScoreNum,
                     _m_rResult.nowScoreNum,
                     _switchGradeHide);
            }
            else if (_m_eState == EWCGGradeChange.DOWN)
            {
                // DOWN refreshes stars to 0 before swapping to the new grade.
                _m_liCurLoadInfo.wnd.refreshGrade(
                    _m_rResult.lstGradeNum,
                    _m_rResult.lstStarNum,
                    0,
                    _m_rResult.lstScoreNum,
                    _m_rResult.nowScoreNum,
                     _switchGradeHide);
            }
        });
    }

    protected void _switchGradeHide()
    {
        if (_m_liCurLoadInfo.wnd == null)
        {
            Debug.LogError("_m_liCurLoadInfo.wnd == null");
            return;
        }
        _m_liCurLoadInfo.wnd.playHide(_m_eState, _switchGradeShow);
    }

    protected void _switchGradeShow()
    {
        // If the next grade failed to load, the chain stops here and the window is hidden.
        if (_m_liNextLoadInfo == null || _m_liNextLoadInfo.wnd == null)
        {
            hideWnd();
            return;
        }
        // The new grade is shown starting from zero stars.
        _m_liNextLoadInfo.wnd.playShow(_m_eState, 0, _showNextStar);
    }

    protected void _showNextStar()
    {
        if (_m_liNextLoadInfo.wnd == null)
        {
            hideWnd();
            return;
        }
        // Only UP or DOWN reach this method, because NONE ends with hideWnd. UP starts the new
        // grade at 0 stars and refreshes toward nowStarNum. The else branch handles DOWN and
        // starts from nowGradeUpStar instead.
        if (_m_eState == EWCGGradeChange.UP)
        {
            _m_liNextLoadInfo.wnd.setGradeStar(0);
            _m_liNextLoadInfo.wnd.refreshGrade(
                  _m_rResult.nowGradeNum,
                  0,
                  _m_rResult.nowStarNum,
                  _m_rResult.nowStarNum,
                  _m_rResult.lstScoreNum,
                  hideWnd);
        }
        else 
        {
            _m_liNextLoadInfo.wnd.setGradeStar(_m_rResult.nowGradeUpStar);
            _m_liNextLoadInfo.wnd.refreshGrade(
                  _m_rResult.nowGradeNum,
                  _m_rResult.nowGradeUpStar,
                  _m_rResult.nowStarNum,
                  _m_rResult.nowStarNum,
                  _m_rResult.lstScoreNum,
                  hideWnd);
        }
    }

    private WCGGradesRefObj _getGradeLoadInfo(long _gradeId)
    {
        return WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_gradeId);
    }
}

/// <summary>
/// Loads one grade prefab asynchronously, instantiates it, wraps its WCGGGUIMonoGrade component in
/// a grade window parented under the given transform, and hides it until it is played. Every
/// failure path marks the load done with the window left null, so code waiting on the load still
/// proceeds and must check wnd.
/// </summary>
public class WCGGGradeLoadInfo : _AALBasicLoadObj
{
    public WCGGGradeLoadInfo(WCGCommonAssetPathInfo _info, Transform _parent)
    {
        _m_AssetInfo = _info;
        _m_parent = _parent;
        _m_wnd = null;
    }

    private Transform _m_parent;
    private WCGCommonAssetPathInfo _m_AssetInfo;
    public WCGCommonAssetPathInfo noticeInfo { get { return _m_AssetInfo; } }

    private WCGGGUIWndGrade _m_wnd;
    public WCGGGUIWndGrade gradeWnd { get { return _m_wnd; } }

    /// <summary>
    /// Returns the same window as gradeWnd.
    /// </summary>
    public WCGGGUIWndGrade wnd { get { return _m_wnd; } }

    protected override void _loadOp()
    {
        WCGGameResCore.instance.loadAsset(_m_AssetInfo.assetPath, _loadUIDelegate);
    }

    protected void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
    {
        if (!_isSuc)
        {
            Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");

            _setLoadDone();
            return;
        }

        var _prefab = _assetObj.load(_m_AssetInfo.wndObjName) as GameObject;
        if (_prefab == null)
        {
            Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");
            _setLoadDone();
            return;
        }

        GameObject _gameObj = GameObject.Instantiate(_prefab);
        if (_gameObj == null)
        {
            _setLoadDone();
            return;
        }

        var _gradeMoo = _gameObj.GetComponent<WCGGGUIMonoGrade>();
        if (_gradeMoo == null)
        {
            _setLoadDone();
            return;
        }
        
        _m_wnd = new WCGGGUIWndGrade(_gradeMoo);
        // SetParent keeps the world position by default, so local position and scale are reset
        // afterwards to place the grade at the parent's origin at unit scale.
        _m_wnd.go.transform.SetParent(_m_parent);
        
        _m_wnd.go.transform.localPosition = Vector3.zero;
        _m_wnd.go.transform.localScale = Vector3.one;
        // Stays hidden until the animation chain calls playShow.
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
