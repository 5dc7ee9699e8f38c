/*
 * Keeps the account list shown in the account grid window, sizes the grid to that list and fills
 * each cell with a user name. It also relays account selection and account-operation events to
 * whatever handlers are subscribed. The single shared instance is built when the class loads.
 * setAccountList has to run before cells are refreshed, because the refresh reads the stored list.
 * Handlers attach through the two delegate properties and are invoked only by the trigger methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;


using GarvaFen;

public class WCGPGUIWndAcountGrid : _AALUGUIBasicGridWnd <WCGPGUIMonoAcountGridItem, WCGPGUIMonoAcountGrid, WCGPGUIWndAcountGridItem>
{
    /// <summary>
    /// Created when the class loads; the instance getter rebuilds it only if this field has become
    /// null.
    /// </summary>
    private static WCGPGUIWndAcountGrid   _g_instance  = new WCGPGUIWndAcountGrid();

    //---------------------------------------------------------------------------
    //---------------------------- 成员变量 ---------------------------------------
    public List<WCGAccountInfo> _m_lAcountList;

    private System.Action<string> _m_dOnSelectAccount;
    private System.Action _m_dOnAccountOp;

    //---------------------------------------------------------------------------
    //-------------------------------- 接口 -----------------------------------------
    
    protected WCGPGUIWndAcountGrid() : base(EALUIWndLayer.ADDITION)
    {
        _m_dOnSelectAccount = null;
        _m_dOnAccountOp = null;
        _m_lAcountList = null;
    }
    
    public static WCGPGUIWndAcountGrid instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndAcountGrid();
        }
        return _g_instance;
    }}
    
    /// <summary>
    /// The getter and setter pass the stored delegate straight through, so callers can use += and
    /// -= on this property to add or remove handlers, as the logged-in selection window does.
    /// </summary>
    public System.Action<string> onSelectAccount { get { return _m_dOnSelectAccount; } set { _m_dOnSelectAccount = value;} }

    public System.Action onAccountOp { get { return _m_dOnAccountOp; } set { _m_dOnAccountOp = value; } }
    
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoAcountGrid.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoAcountGrid.objName; } }

    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override WCGPGUIWndAcountGridItem _createItemWnd(WCGPGUIMonoAcountGridItem _itemMono)
    {
        return new WCGPGUIWndAcountGridItem(_itemMono);
    }
    
    protected override void _onDiscard () {}
    protected override void _onHideWnd () {}
    protected override void _onReset () {}
    protected override void _onShowWnd () {}
    protected override void _onWndInitDone () {}

    /// <summary>
    /// Indexes past the end of the list show "--" instead of a name: with three accounts, indexes 0
    /// to 2 get user names and index 3 gets "--".
    /// </summary>
    protected override void _refreshItemwnd(WCGPGUIWndAcountGridItem _itemMono, int _itemIdx)
    {
        if (_itemIdx >= _m_lAcountList.Count)
        {
            _itemMono.setAccount("--");
            return;
        }

        string _account = _m_lAcountList[_itemIdx].userName;
        _itemMono.setAccount(_account);
    }


    /// <summary>
    /// A null list gives zero items; otherwise the item count equals the list's count, and that
    /// count decides how many cells get refreshed.
    /// </summary>
    public void setAccountList(List<WCGAccountInfo> _acountList)
    {
        _m_lAcountList = _acountList;
        if (_m_lAcountList == null)
        {
            setItemCount(0);
            return;
        }
        
        setItemCount(_m_lAcountList.Count);
    }

    /// <summary>
    /// Returns quietly when no handler is subscribed, so it can be called before any window has
    /// attached.
    /// </summary>
    public void triggerSelectAccount(string _account)
    {
        if (_m_dOnSelectAccount == null)
        {
            return;
        }

        _m_dOnSelectAccount(_account);
    }

    /// <summary>
    /// Same rule as triggerSelectAccount: nothing happens unless a handler has been assigned.
    /// </summary>
    public void triggerAccountOp()
    {
        if (_m_dOnAccountOp == null)
        {
            return;
        }

        _m_dOnAccountOp();
    }
}
