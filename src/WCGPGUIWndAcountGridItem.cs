using UnityEngine;
using GarvaFen;

/// <summary>
/// One saved account in the account grid: its button picks the account, and the delete button
/// forgets it. Both end the account operation, which closes the grid.
/// </summary>
public class WCGPGUIWndAcountGridItem : _ATALUGUIBasicGridItemWnd<WCGPGUIMonoAcountGridItem>
{
    private string _m_sAccount;

    public WCGPGUIWndAcountGridItem(WCGPGUIMonoAcountGridItem _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// "--" marks a row with no account behind it; its buttons do nothing.
    /// </summary>
    public void setAccount(string _account)
    {
        _m_sAccount = _account;
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtAcount, _account);
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_sAccount = null;
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnAcount, _onClickAccount);
        ALUGUICommon.combineBtnClick(wnd.btnDel, _onClickDelete);
    }

    private bool _hasAccount
    {
        get { return !string.IsNullOrEmpty(_m_sAccount) && _m_sAccount != "--"; }
    }

    private void _onClickAccount(GameObject _go)
    {
        if (!_hasAccount)
        {
            return;
        }
        WCGPGUIWndAcountGrid.instance.triggerSelectAccount(_m_sAccount);
        WCGPGUIWndAcountGrid.instance.triggerAccountOp();
    }

    private void _onClickDelete(GameObject _go)
    {
        if (!_hasAccount)
        {
            return;
        }
        WCGSingleton<WCGAccountMgr>.instance.DeleteUser(_m_sAccount);
        WCGPGUIWndAcountGrid.instance.triggerAccountOp();
    }
}
