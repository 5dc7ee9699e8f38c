/*
 * Runs a grid whose items get their text from a function supplied by the owner. The base grid
 * calls _refreshItemwnd for each index, which passes the function's string for that index to the
 * item. Reset and discard drop the function.
 */
using GarvaFen;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

 public class  WCGGGUIWndTestBattleTextGridListCache  :  
    _AALUGUIBasicGridSubWnd<WCGGGUIMonoTestBattleTextGridItem, WCGGGUIMonoTestBattleTextGrid, WCGGGUIWndTestBattleTextGridItem>
{
    /// <summary>
    /// Null before SetTextFunc and after reset or discard; while null, refreshed items keep their
    /// previous text.
    /// </summary>
    private Func<int,string> _m_fGetTextFunc = null;
    public WCGGGUIWndTestBattleTextGridListCache(WCGGGUIMonoTestBattleTextGrid _containerMono)
        : base(_containerMono)
    {
       
    }
    protected override WCGGGUIWndTestBattleTextGridItem _createItemWnd(WCGGGUIMonoTestBattleTextGridItem _itemMono)
    {
        return new WCGGGUIWndTestBattleTextGridItem(_itemMono);
    }

    #region 相应界面事件
    protected override void _onDiscard()
    {
        _m_fGetTextFunc = null;
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        _m_fGetTextFunc = null;
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onWndInitDone()
    {
        
    }
    #endregion

    public void SetTextFunc(Func<int,string> _textFunc)
    {
        _m_fGetTextFunc = _textFunc;
    }

    /// <summary>
    /// For item index 3, the text shown is whatever _m_fGetTextFunc(3) returns.
    /// </summary>
    protected override void _refreshItemwnd(WCGGGUIWndTestBattleTextGridItem _itemMono, int _itemIdx)
    {
        if (_itemMono == null)
        {
            return;
        }
        if (null != _m_fGetTextFunc)
        {
            _itemMono.SetTestBattleTextGridItem(_m_fGetTextFunc(_itemIdx));
        }
    }
}
