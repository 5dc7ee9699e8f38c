/*
 * Lists an activity's steps, keeping one step item wrapper per displayed step and creating more on
 * demand. refreshWindow sorts the steps, refreshes one wrapper per step and hides the leftovers.
 * Reset resets and clears the wrappers, and discard discards them and drops the list.
 */
using UnityEngine;

public class WCGGGUIWndActivityStepGrid : _AWCGGGUIBasicSubWndContainer<
                                                                        WCGGGUIMonoActivityStepItem,
                                                                        WCGGGUIMonoActivityStepGrid,
                                                                        WCGGGUIWndActivityStepItem>
{
    // protected
    protected System.Collections.Generic.List<WCGGGUIWndActivityStepItem>       _m_lItemList;

    #region contructor
    public WCGGGUIWndActivityStepGrid(WCGGGUIMonoActivityStepGrid _wnd):base(_wnd)
    {

    }
    #endregion

    /// <summary>
    /// Factory override that wraps one step item view in its controller.
    /// </summary>
    protected override WCGGGUIWndActivityStepItem _createItemWnd(WCGGGUIMonoActivityStepItem _itemMono)
    {
        return new WCGGGUIWndActivityStepItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_lItemList)
        {
            WCGGGUIWndActivityStepItem obj = null;
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                obj = _m_lItemList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.resetWnd();
            }
            // The list object survives reset, so refreshWindow can add wrappers to it afterwards;
            // it is null before _onWndInitDone and after discard.
            _m_lItemList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lItemList)
        {
            WCGGGUIWndActivityStepItem obj = null;
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                obj = _m_lItemList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.discard();
            }
            _m_lItemList.Clear();
            _m_lItemList = null;
        }
    }
    #region override
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        _m_lItemList = new System.Collections.Generic.List<WCGGGUIWndActivityStepItem>();
    }
    #endregion
    #region public
    public void refreshWindow(WCGActivityInfo _activity)
    {
        if (null == wnd)
        {
            return;
        }

        if (_activity == null || _activity.activityRef == null)
        {
            return;
        }

        WCGActivityStepInfo                     info        = null;
        WCGGGUIWndActivityStepItem              item        = null;
        int                                     i           = 0;
        int                                     j           = 0;

        // 排序
        _activity.stepList.Sort();

        // stepList has just been sorted in place with its default comparer, which changes the
        // activity's own list order. Wrappers are reused by index and created only when the list
        // is too short, and a null from addItemWnd skips that step without counting it.
        for (i = 0; i < _activity.stepList.Count; i++)
        {
            info = _activity.stepList[i];
            if (i >= _m_lItemList.Count)
            {
                item = addItemWnd();
                if(item == null)
                {
                    continue;
                }
                _m_lItemList.Add(item);
            }
            else
            {
                item = _m_lItemList[i];
            }
            item.showWnd();
            item.refreshWindow(info);
            j++;
        }

        // j counts the steps actually shown, so leftover wrappers from a longer earlier list are
        // hidden, e.g. 3 steps over 5 wrappers show items 0 to 2 and hide 3 and 4.
        for (i = j; i < _m_lItemList.Count; i++)
        {
            _m_lItemList[i].hideWnd();
        }
    }
    #endregion
}
