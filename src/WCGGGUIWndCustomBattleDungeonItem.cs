/*
 * Drives one selectable custom battle entry: it shows the battle's icon and name, switches between
 * unlocked and locked visuals, and forwards clicks. setDungeonInfo must supply data before the
 * detail and lock-tip buttons do anything. The select button passes the item itself to
 * onClickSelectButton, which the grid subscribes to. The icon texture is released on reset, and
 * the icon wrapper and callback are dropped on discard.
 */
using UnityEngine;
using System;

public class WCGGGUIWndCustomBattleDungeonItem : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCustomBattleDungeonItem>
{
    private WCGGuiWndTexture _m_wIconWnd;

    private CustomBattleInfo _m_CustomBattle;

    //当点击select按钮时的回调，参数为自己
    public Action<WCGGGUIWndCustomBattleDungeonItem> onClickSelectButton;

    public WCGGGUIWndCustomBattleDungeonItem(WCGGGUIMonoCustomBattleDungeonItem _wnd) : base(_wnd)
    {

    }

    public CustomBattleInfo customBattleRef
    {
        get
        {
            return _m_CustomBattle;
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;
        onClickSelectButton = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLockTip, _onClickUnlockTipButton);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetailButton);
        
        if (wnd.icon != null)
        {
            _m_wIconWnd = new WCGGuiWndTexture(wnd.icon);
        }
    }
    
    public void setDungeonInfo(CustomBattleInfo _customBattle)
    {
        _m_CustomBattle = _customBattle;
        // The field is overwritten even for null, so after a null the detail and lock-tip buttons
        // ignore clicks, and the entry is hidden.
        if (_customBattle == null)
        {
            hideWnd();
            return;
        }
       
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.setTexture(_customBattle.icon);
        }

        // The same name goes to both toggle labels so it reads alike whether or not the item is
        // checked.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTogBg, _customBattle.name);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTogCheckMark, _customBattle.name);

        // Exactly one of the unlocked and locked groups is enabled; the lock tip text, with the
        // required player level, is filled only when locked.
        bool bUnlock = _customBattle.isUnlock;
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.unlockShow, bUnlock);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.unlockHide, !bUnlock);
        if (!bUnlock)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtUnlockTip, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*dungeon_unlock_tip", _m_CustomBattle.needPlayerLevel));
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
	    if (null != onClickSelectButton)
	    {
		    onClickSelectButton(this);
	    }
    }

    protected void _onClickUnlockTipButton(GameObject _go)
    {
        // The level tip appears only for a locked battle that has data.
        if (_m_CustomBattle == null || _m_CustomBattle.isUnlock)
        {
            return;
        }

        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*player_level_unreach",_m_CustomBattle.needPlayerLevel));
    }

    protected void _onClickDetailButton(GameObject _go)
    {
        if (_m_CustomBattle == null)
        {
            return;
        }

        // Details are looked up by dungeonId. A missing entry logs an error and opens nothing;
        // otherwise a detail node is queued with the UI queue manager.
        WCGDungeonDetailRefObj tempDetailObj = WCGSingleton<WCGRefCoreMgr>.instance.dungeonDetailMap.getRef(_m_CustomBattle.dungeonId);
        if (tempDetailObj == null)
        {
            Debug.LogError(string.Format("副本详情表没有dungeonId： {0} 的数据", _m_CustomBattle.dungeonId));
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueDungeonDetailNode(tempDetailObj));
    }

    /// <summary>
    /// 选中该dungeon
    /// </summary>
    public void selectDungeon()
    {
        // Passes no GameObject because the handler ignores it; the effect matches a user click on
        // select.
        _onClickSelectButton(null);
    }
}
