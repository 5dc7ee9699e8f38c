/*
 * Queue of pop-up messages shown one at a time. Callers enqueue a one-button or two-button item.
 * showMes appends it and then calls tryPopAndShowNotice, which pops the first non-null item, sets
 * the showing flag and asks that item to open its window, but only when nothing else is showing.
 * The window must later call setMesShowDone and then tryPopAndShowNotice, as WCGPGUIWndMes_TwoBtn
 * does on either click; otherwise the queue stays blocked.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGMesItem_OneBtn : _IWCGMesItem
{
    /// <summary>
    /// Holds its arguments until the manager pops it; showMes then forwards them to the one-button
    /// window singleton.
    /// </summary>
    public WCGMesItem_OneBtn(string _mes, string _btnTxt, System.Action _clickDelegate)
    {
        _m_sMes = _mes;
        _m_sBtnTxt = _btnTxt;
        _m_dClickDelegate = _clickDelegate;
    }

    public void showMes()
    {
        WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.loadAndShowWnd(_m_sMes, _m_sBtnTxt, _m_dClickDelegate);
    }

    protected string _m_sMes;
    protected string _m_sBtnTxt;
    protected System.Action _m_dClickDelegate;
}

public class WCGMesItem_TwoBtn : _IWCGMesItem
{
    /// <summary>
    /// Same deferred pattern as the one-button item, with a text and a callback for each of the two
    /// buttons.
    /// </summary>
    public WCGMesItem_TwoBtn(string _mes,
                             string _leftBtnTxt, System.Action _clickLeftBtnDelegate,
                             string _rightBtnTxt, System.Action _clickRightBtnDelegate)
    {
        _m_sMes = _mes;
        _m_sLeftBtnTxt = _leftBtnTxt;
        _m_sRightBtnTxt = _rightBtnTxt;
        _m_dLeftBtnDelegate = _clickLeftBtnDelegate;
        _m_dRightBtnDelegate = _clickRightBtnDelegate;

    }

    public void showMes()
    {
        WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.loadAndShowWnd(_m_sMes,
                                                                   _m_sLeftBtnTxt, _m_dLeftBtnDelegate,
                                                                   _m_sRightBtnTxt, _m_dRightBtnDelegate);
    }

    protected string _m_sMes;

    protected string _m_sLeftBtnTxt;
    protected System.Action _m_dLeftBtnDelegate;

    protected string _m_sRightBtnTxt;
    protected System.Action _m_dRightBtnDelegate;
}

public class WCGPMesMgr
{
    static private WCGPMesMgr _g_instance = new WCGPMesMgr();
    static public WCGPMesMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPMesMgr();
            }
            return _g_instance;
        }
    }

    protected WCGPMesMgr()
    {
        // A linked list lets items be added at the back and taken from the front cheaply.
        _m_lMesItemList = new LinkedList<_IWCGMesItem>();
        _m_bIsShowing = false;
    }

    /// <summary>
    /// Null items are accepted here and dropped when they reach the front.
    /// </summary>
    public void showMes(_IWCGMesItem _mesItem)
    {
        _m_lMesItemList.AddLast(_mesItem);

        tryPopAndShowNotice();
    }

    public void showOneBtnMes(string _mes, string _btnTxt, System.Action _clickDelegate = null)
    {
        showMes(new WCGMesItem_OneBtn(_mes, _btnTxt, _clickDelegate));
    }

    public void showTwoBtnMes(string _mes,
                              string _leftBtnTxt, System.Action _clickLeftBtnDelegate,
                              string _rightBtnTxt, System.Action _clickRightBtnDelegate)
    {
        showMes(new WCGMesItem_TwoBtn(_mes, _leftBtnTxt, _clickLeftBtnDelegate, _rightBtnTxt, _clickRightBtnDelegate));
    }

    // 是否已经显示结束
    public void setMesShowDone()
    {
        _m_bIsShowing = false;
    }

    // 尝试显示一个
    public void tryPopAndShowNotice()
    {
        // This guard keeps one message visible at a time. For example, three showMes calls in a
        // row show the first and leave two queued.
        if (_m_bIsShowing)
        {
            return;
        }

        while (_m_lMesItemList.Count > 0)
        {
            _IWCGMesItem tmpMesItem = _m_lMesItemList.First.Value;
            if (null == tmpMesItem)
            {
                _m_lMesItemList.RemoveFirst();
                continue;
            }

            _m_lMesItemList.RemoveFirst();

            // The flag is set before showMes, so any message queued while the window opens waits
            // instead of appearing over it.
            _m_bIsShowing = true;
            tmpMesItem.showMes();

            // At most one item is popped per call.
            break;
        }
    }

    // 消息列表
    protected LinkedList<_IWCGMesItem> _m_lMesItemList;

    // 当前是否正在显示的消息，只能显示一个消息
    protected bool _m_bIsShowing;
};
