/*
 * Shows one upgradable card as an icon, its current and next level, chips owned against chips
 * required, and the upgrade duration as hh:mm:ss. setCanUpCardItem fills these from a WCGCardInfo,
 * or resets the item when given null. The select button reports the item to whatever clickDelegate
 * its owner assigned.
 */
using UnityEngine;
using System;
using GarvaFen;
using LitJson;

/// <summary>
/// 可升级卡片信息窗口
/// </summary>
public class WCGGGUIWndCanUpCardItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoCanUpCardItem>
{
    private WCGCardInfo _m_dCardInfo;
    private WCGGGUIWndCommonItem _m_wCardIconWnd;
    private Action<WCGGGUIWndCanUpCardItem> _m_dClickDelegate;

    public WCGGGUIWndCanUpCardItem(WCGGGUIMonoCanUpCardItem _wnd)
        : base(_wnd)
    { }

    public Action<WCGGGUIWndCanUpCardItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    public WCGCardInfo cardInfo
    {
        get { return _m_dCardInfo; }
    }


    protected override void _onShowWnd()
    {
        if (_m_wCardIconWnd != null)
        {
            _m_wCardIconWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (_m_wCardIconWnd != null)
        {
            _m_wCardIconWnd.resetWnd();
        }
        // Cleared so that cardInfo reads null after a reset, which is how owners tell an empty
        // slot.
        _m_dCardInfo = null;
    }

    protected override void _onDiscard()
    {
        if (_m_wCardIconWnd != null)
        {
            _m_wCardIconWnd.discard();
        }
        _m_wCardIconWnd = null;
        _m_dCardInfo = null;

        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoItem != null)
        {
            // Built only when the prefab has an icon slot; every later use checks it for null.
            _m_wCardIconWnd = new WCGGGUIWndCommonItem(wnd.monoItem);
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    public void setCanUpCardItem(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null)
        {
            resetWnd();
            return;
        }

        _m_dCardInfo = _cardInfo;
        if (_m_wCardIconWnd != null)
        {
            _m_wCardIconWnd.setItem(new ItemData(EWCGItemType.CARD, (int)_cardInfo.cardId, 1), false);
        }

        ALUGUICommon.setLabelTxt(wnd.txtLevel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _cardInfo.cardLevel));
        ALUGUICommon.setLabelTxt(wnd.txtNextLevel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _cardInfo.cardLevel + 1));

        // For example, 12 chips owned of 20 required shows 12/20.
        ALUGUICommon.setLabelTxt(wnd.txtChipNum, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.cardUpRef.chip_num));

        long lt_time = _cardInfo.cardUpRef.card_up_time;
        // Seconds become hh:mm:ss, so 3725 gives 01:02:05. Hours do not wrap, so 90000 gives
        // 25:00:00.
        ALUGUICommon.setLabelTxt(wnd.txtCostTime, string.Format("{0:D2}:{1:D2}:{2:D2}", lt_time / 3600, lt_time % 3600 / 60, lt_time % 60));
    }

    private void _onClickSelectButton(GameObject _go)
    {
        if (_m_dClickDelegate != null) { _m_dClickDelegate(this); }
    }
}
