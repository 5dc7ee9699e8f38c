/*
 * Shows a bind-email window whose confirm action is held back by a cooldown. The cooldown is
 * stored in WCGGameSetting.instance.EmailBindingCDTime and compared with
 * Time.realtimeSinceStartup. Showing the window runs init, which decides whether binding is
 * allowed now, toggles the unableShow objects and fills the reward grid from the configured reward
 * id. While the cooldown is running, _check is registered on WinMsg's UPDATE message; it turns
 * binding on once the time passes and then unregisters itself. A valid confirmed address sets a
 * ten-second cooldown, sends the bind request and quits the add-on scene.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndEmailBinding : _ATALBasicUIWnd<WCGGGUIMonoEmailBinding>
{
    public static WCGGGUIWndEmailBinding instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndEmailBinding();
            }
            return _g_instance;
        }
    }
    private static WCGGGUIWndEmailBinding _g_instance = new WCGGGUIWndEmailBinding();

    //================

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoEmailBinding.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoEmailBinding.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Created only when the prefab supplies pveLevelRewardGridMono, so every use checks it for
    /// null.
    /// </summary>
    private WCGGGUIWndCommonItemGrid _m_wPVELevelRewardGrid;
    private bool _m_bBindingEnable;

	public WCGGGUIWndEmailBinding()
		: base(EALUIWndLayer.ADDITION)
    { }

    protected override void _onShowWnd()
    {
        init();
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_wPVELevelRewardGrid)
        {
            _m_wPVELevelRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wPVELevelRewardGrid)
        {
            _m_wPVELevelRewardGrid.discard();
        }
        _m_wPVELevelRewardGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        wnd.comfirmBtn.combineBtnClick(_onComfirmBtnClick);
        wnd.quiteBtn.combineBtnClick(_onClickQuitBtn);
        if (null != wnd.pveLevelRewardGridMono)
        {
            _m_wPVELevelRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.pveLevelRewardGridMono);
        }
    }

    public void init()
    {
        // Binding is allowed only once the real time is strictly past the stored cooldown. With
        // the cooldown at 52, it is blocked at 51.9 s and allowed at 52.1 s.
        _m_bBindingEnable = Time.realtimeSinceStartup > WCGGameSetting.instance.EmailBindingCDTime;
        _chgBindingEnableShow(_m_bBindingEnable);
        List<ItemData> _rewardItemList = ItemData.transfromUnifromInfo(WCGSingleton<WCGRefCoreMgr>.instance.general.binding_email_rewardId);
        if(null != _m_wPVELevelRewardGrid && null != _rewardItemList)
        {
            _m_wPVELevelRewardGrid.setItemList(true, _rewardItemList.ToArray());
        }
        // When binding is blocked, _check runs on every UPDATE until the cooldown ends.
        if (!_m_bBindingEnable)
        {
            WinMsg.RegisterMsg(WinMsgType.UPDATE, _check);
        }
    }

    private void _onComfirmBtnClick(GameObject _go)
    {
        if(null == wnd || null == wnd.inputField)
        {
            return;
        }
        if(!WCGSingleton<WCGCharacterDetermineMgr>.instance.checkEmailAdress(wnd.inputField.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*email_adress_error"));
            return;
        }
        // The cooldown end is the current time truncated to whole seconds plus 10, so 42.7 s gives
        // 52. Reopening the window before then starts with binding blocked.
        WCGGameSetting.instance.EmailBindingCDTime = (long)Time.realtimeSinceStartup + 10;
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADBindEmail(wnd.inputField.text);
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>.instance.quitScene();
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*email_binding_centertip"));
    }

    private void _onClickQuitBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>.instance.quitScene();
    }

    /// <summary>
    /// The unableShow objects are visible only while binding is disabled: _show true hides them and
    /// false shows them.
    /// </summary>
    private void _chgBindingEnableShow(bool _show)
    {
        if(null != wnd && null != wnd.unableShow)
        {
            for(int i  = 0; i < wnd.unableShow.Count; ++i)
            {
                wnd.unableShow[i].setGameObjEnable(!_show);
            }
        }
    }

    private void _check(object[] _objs)
    {
        if (Time.realtimeSinceStartup < WCGGameSetting.instance.EmailBindingCDTime)
        {
            return;
        }
        // _check is registered only when the flag was false, so flipping it here turns binding on.
        _m_bBindingEnable = !_m_bBindingEnable;
        _chgBindingEnableShow(_m_bBindingEnable);
        // Unregistering stops the per-update polling once the state has changed.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _check);
    }
}
