/*
 * Relays casual-match lookups and button events between buttons and outside code. Outside code
 * registers one lookup function and three callbacks through the Set methods, and getCasualRef and
 * the On methods forward each call to whatever is registered. Each field holds a single delegate,
 * so a later registration replaces an earlier one instead of adding to it.
 */
using System;
using GarvaFen;

public class WCGCasualMatchBtnMgr : WCGSingleton<WCGCasualMatchBtnMgr>
{
    /// <summary>
    /// 通过休闲赛index查找休闲赛信息（调用外面的查表接口）
    /// </summary>
    private Func<long, WCGCasualRef> getCasualRefFunc;

    /// <summary>
    /// 点击按钮
    /// </summary>
    private Action<WCGCasualRef, bool> btnClickedEvent;

    /// <summary>
    /// 显示模型
    /// </summary>
    private Action<WCGGGUIMonoCasualMatchBtn> btnActivatedEvent;

    /// <summary>
    /// 隐藏模型
    /// </summary>
    private Action<WCGGGUIMonoCasualMatchBtn> btnInactivatedEvent;

    /// <summary>
    /// 通过休闲赛index查找休闲赛，在mgr中调用外部传进来的方法，外面很多地方查表都会方法这个方法并对结果进行不同处理
    /// </summary>
    /// <param name="_casualMatchId"></param>
    /// <returns></returns>
    public WCGCasualRef getCasualRef(long _casualMatchId)
    {
        // With no lookup registered this returns null, so callers must handle a null result.
        if (getCasualRefFunc != null)
        {
            return getCasualRefFunc(_casualMatchId);
        }
        return null;
    }

    /// <summary>
    /// 通知管理器，按钮按下事件
    /// </summary>
    /// <param name="_casualRef"></param>
    /// <param name="_directEnterMatch"></param>
    public void OnBtnClick(WCGCasualRef _casualRef, bool _directEnterMatch)
    {
        // Until SetBtnClickedEvent has been called, clicks are dropped silently.
        if (btnClickedEvent != null)
            btnClickedEvent(_casualRef, _directEnterMatch);
    }

    /// <summary>
    /// Forwards the button to the handler from SetBtnActivatedEvent, if one is set;
    /// OnBtnInactivated does the same with its own handler.
    /// </summary>
    public void OnBtnActivated(WCGGGUIMonoCasualMatchBtn matchItem)
    {
        if (btnActivatedEvent != null)
            btnActivatedEvent(matchItem);
    }

    public void OnBtnInactivated(WCGGGUIMonoCasualMatchBtn matchItem)
    {
        if (btnInactivatedEvent != null)
            btnInactivatedEvent(matchItem);
    }

    /// <summary>
    /// 外部设置获取关卡的查表方法
    /// </summary>
    /// <param name="_func"></param>
    public void SetGetCasualRefFunc(Func<long, WCGCasualRef> _func)
    {
        // A null argument is ignored and the earlier function stays, so these setters can replace
        // a delegate but can never clear it.
        if (_func == null)
        {
            return;
        }
        getCasualRefFunc = _func;
    }

    /// <summary>
    /// 外面设置按钮被点击的事件（外面需要点击事件并设置）
    /// </summary>
    /// <param name="ac"></param>
    public void SetBtnClickedEvent(Action<WCGCasualRef, bool> ac)
    {
        if (ac == null)
        {
            return;
        }
        btnClickedEvent = ac;
    }

    /// <summary>
    /// 按钮点击后的外部设置的
    /// </summary>
    /// <param name="ac"></param>
    public void SetBtnActivatedEvent(Action<WCGGGUIMonoCasualMatchBtn> ac)
    {
        if (ac == null)
        {
            return;
        }
        btnActivatedEvent = ac;
    }

    /// <summary>
    /// 非点中按钮点击后的外部设置的
    /// </summary>
    /// <param name="ac"></param>
    public void SetBtnInactivatedEvent(Action<WCGGGUIMonoCasualMatchBtn> ac)
    {
        if (ac == null)
        {
            return;
        }
        btnInactivatedEvent = ac;
    }
}
