/*
 * Descriptions:  解锁功能界面
 */

 using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GarvaFen;

/// <summary>
/// Level-up unlock popup on the ADDITION layer. initData writes the level and schedules _showUnlock
/// after wnd.levelUpShowTime. _showUnlock fills the grid with hidden items and plays an animation
/// chosen by the item count. A self-rescheduling mono task then reveals the items one at a time at
/// the delays in wnd.unlockShowTime.
/// </summary>
public class WCGGGUIWndUnlockFuncShow : _AWCGGGUIBasicWnd<WCGGGUIMonoUnlockFuncShow> 
{
    /// <summary>
    /// initData stores the level here, and _showUnlock reads it later, after the delay.
    /// </summary>
    private long _m_lTargetLevel;
    private WCGGGUIWndUnlockFuncShowGrid _m_wUnlockShowGrid;
    protected WCGGGUIWndUnlockFuncShow() : base(EALUIWndLayer.ADDITION) { }
    /// <summary>
    /// The field initializer creates the instance eagerly; the getter only creates a new one if the
    /// field has become null.
    /// </summary>
    private static WCGGGUIWndUnlockFuncShow _g_instance = new WCGGGUIWndUnlockFuncShow();
    public static WCGGGUIWndUnlockFuncShow instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndUnlockFuncShow();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoUnlockFuncShow.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoUnlockFuncShow.objName;
        }
    }
    protected override void _onReset()
    {
        if (_m_wUnlockShowGrid != null)
        {
            _m_wUnlockShowGrid.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (_m_wUnlockShowGrid != null)
        {
            _m_wUnlockShowGrid.discard();
        }
        _m_wUnlockShowGrid = null;
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        // The grid exists only when the prefab provides monoUnlockFuncGrid; initData quits the
        // scene when it does not.
        if (null != wnd.monoUnlockFuncGrid)
        {
            _m_wUnlockShowGrid = new WCGGGUIWndUnlockFuncShowGrid(wnd.monoUnlockFuncGrid);
            _m_wUnlockShowGrid.showWnd();
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onCloseBtnClick);
    }
    private void _onCloseBtnClick(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneUnlockFuncShow>.instance.quitScene();
    }
    /// <summary>
    /// Call this after the window has initialized. The unlock list is fetched only after
    /// wnd.levelUpShowTime, so the level text appears before any items.
    /// </summary>
    public void initData(long _level)
    {
        if (_m_wUnlockShowGrid == null)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneUnlockFuncShow>.instance.quitScene();
            return;
        }
        _m_lTargetLevel = _level;
        ALUGUICommon.setLabelTxt(wnd.levelText, _m_lTargetLevel);
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_showUnlock), wnd.levelUpShowTime);
        showWnd();
    }
    private void _showUnlock()
    {
        List<WCGUnlockBaseData> _needShowData = WCGSingleton<WCGUnlockFuncMgr>.instance.getNeedShowFuncData(_m_lTargetLevel);
        if (null == _needShowData)
        {
            return;
        }
        if (_m_wUnlockShowGrid != null)
        {
            // setFuncRef hides each item as it is added, so nothing shows until the mono task
            // reveals it.
            _m_wUnlockShowGrid.initShow(_needShowData);
        }
        if (wnd != null)
        {
            if (null != wnd.unlockAnimationShow && wnd.unlockAnimationShow.Count > 0)
            {
                // The clip is picked by item count. For example, 2 unlocks with 4 clips plays clip
                // index 2. A count equal to or above the clip count logs an error and plays
                // nothing.
                if (_needShowData.Count < wnd.unlockAnimationShow.Count)
                {
                    setAnimationShow(wnd.unlockAnimationShow[_needShowData.Count]);
                }
                else
                {
                    Debug.LogError("pat roe");
                }
            }
            // With no reveal delays, the items stay hidden.
            if (null != wnd.unlockShowTime && wnd.unlockShowTime.Count > 0)
            {
                ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskUnlockFuncShow(this, wnd.unlockShowTime));
            }
        }
    }
    private void setAnimationShow(string _str)
    {
        if (wnd == null || null == wnd.anim)
        {
            return;
        }
        wnd.anim.Play(_str);
    }
    public void setItemShow(int _index)
    {
        if (_m_wUnlockShowGrid != null)
        {
            _m_wUnlockShowGrid.setItemShow(_index);
        }
    }
    protected override void _onShowWnd()
    {
        
    }
    protected override void _onHideWnd()
    {
        
    }

    /// <summary>
    /// Reveals grid items one per scheduled run. With times [0.5, 0.3], the first deal reveals
    /// nothing and schedules itself after 0.5. The second reveals item 0 and schedules after 0.3.
    /// The third reveals item 1, and the index then equals the count, so it stops. The number of
    /// items revealed equals the number of delays.
    /// </summary>
    protected class WCGMonoTaskUnlockFuncShow : _IALBaseMonoTask
    {
        private List<float> _m_lTimeList;
        private WCGGGUIWndUnlockFuncShow _m_wUnlockFuncShowWnd;
        private int _m_iIndex;
        public WCGMonoTaskUnlockFuncShow(WCGGGUIWndUnlockFuncShow _wnd ,List<float> _timeList)
        {
            _m_wUnlockFuncShowWnd = _wnd;
            _m_lTimeList = _timeList;
            // The start value of -1 makes the first run a pure scheduling step.
            _m_iIndex = -1;
        }
        public void deal()
        {
            if (_m_lTimeList == null || _m_lTimeList.Count <= _m_iIndex)
            {
                return;
            }
            if (_m_iIndex >= 0)
            {
                _m_wUnlockFuncShowWnd.setItemShow(_m_iIndex);
            }
            _m_iIndex++;
            if (_m_lTimeList.Count <= _m_iIndex)
            {
                return;
            }
            ALMonoTaskMgr.instance.addMonoTask(this, _m_lTimeList[_m_iIndex]);
        }
    }
}

public class WCGGGUIWndUnlockFuncShowGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoUnlockFuncShowItem, WCGGGUIMonoUnlockFuncShowGrid, WCGGGUIWndUnlockFuncShowItem>
{
    /// <summary>
    /// Item windows in creation order, indexed by setItemShow. It is null until _onWndInitDone and
    /// again after _onDiscard.
    /// </summary>
    List<WCGGGUIWndUnlockFuncShowItem> _m_lUnlockFucnShowList;
    /// <summary>
    /// Scratch fields are shared by the methods below and have no meaning between calls.
    /// </summary>
    WCGGGUIWndUnlockFuncShowItem _m_wTempUnlockFuncShowWnd;
    WCGUnlockBaseData _m_dTempData;
    public WCGGGUIWndUnlockFuncShowGrid(WCGGGUIMonoUnlockFuncShowGrid _containerMono) : base(_containerMono) { }
    protected override WCGGGUIWndUnlockFuncShowItem _createItemWnd(WCGGGUIMonoUnlockFuncShowItem _itemMono)
    {
        _m_wTempUnlockFuncShowWnd = new WCGGGUIWndUnlockFuncShowItem(_itemMono);

        // Each created item window is appended here, which needs the list from _onWndInitDone.
        _m_lUnlockFucnShowList.Add(_m_wTempUnlockFuncShowWnd);

        return _m_wTempUnlockFuncShowWnd;
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        // Reset only empties the index list, so setItemShow reveals nothing until initShow runs
        // again.
        _m_lUnlockFucnShowList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lUnlockFucnShowList.Clear();
        _m_lUnlockFucnShowList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_lUnlockFucnShowList = new List<WCGGGUIWndUnlockFuncShowItem>();
    }
    public void initShow(List<WCGUnlockBaseData> _allNeedShowData)
    {
        if (null == _allNeedShowData)
        {
            return;
        }
        for (int i = 0;i<_allNeedShowData.Count ; i++ )
        {
            _m_dTempData = _allNeedShowData[i];
            if (_m_dTempData == null)
            {
                // A null entry creates no item.
                continue;
            }
            _m_wTempUnlockFuncShowWnd = addItemWnd();
            if (_m_wTempUnlockFuncShowWnd != null)
            {
                _m_wTempUnlockFuncShowWnd.setFuncRef(_m_dTempData.Name, _m_dTempData.TextureIndex);
            }
        }
    }
    public void setItemShow(int _index)
    {
        // An index at or past the list's count is ignored, and an item already shown is left as it
        // is.
        if (null != _m_lUnlockFucnShowList && _m_lUnlockFucnShowList.Count > _index)
        {
            _m_wTempUnlockFuncShowWnd = _m_lUnlockFucnShowList[_index];
            if (_m_wTempUnlockFuncShowWnd != null && !_m_wTempUnlockFuncShowWnd.isShow)
            {
                _m_wTempUnlockFuncShowWnd.showWnd();
            }
        }
    }
}

/// <summary>
/// Unlock item that shows a function's name and icon.
/// </summary>
public class WCGGGUIWndUnlockFuncShowItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoUnlockFuncShowItem>
{
    private WCGGuiWndTexture _m_wTexture;
    public WCGGGUIWndUnlockFuncShowItem(WCGGGUIMonoUnlockFuncShowItem _wnd) : base(_wnd) { }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        // Reset frees the texture but keeps the wrapper for reuse; discard also drops the wrapper.
        if (_m_wTexture != null)
        {
            _m_wTexture.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wTexture != null)
        {
            _m_wTexture.discardTexture();
        }
        _m_wTexture = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.funcIcon)
        {
            _m_wTexture = new WCGGuiWndTexture(wnd.funcIcon);
        }
    }
    public void setFuncRef(string _name, WCGGTextureIndex _index)
    {
        ALUGUICommon.setLabelTxt(wnd.funcName, _name);
        if (_m_wTexture != null)
        {
            _m_wTexture.setTexture(_index);
        }
        // Items end hidden here, and the grid's setItemShow reveals them later.
        hideWnd();
    }
}
