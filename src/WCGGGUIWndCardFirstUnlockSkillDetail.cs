/*
 * Shows a popup with the details of one skill of a card. `showWnd` hands the base window a
 * callback that fills in the skill's name, formatted description, condition text, icon and an
 * actor-only section, then places the window beside a given screen point. The icon sprite wrapper
 * is created after the view loads, its texture is released on reset, and the wrapper itself is
 * discarded on discard. The close button removes the matching node through the GUI queue manager.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndCardFirstUnlockSkillDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoCardFirstUnlockSkillDetail>
{
    private static WCGGGUIWndCardFirstUnlockSkillDetail _g_instance = new WCGGGUIWndCardFirstUnlockSkillDetail();

    /// <summary>
    /// Stays null when the prefab has no `imgSkillIcon`, so every use is guarded.
    /// </summary>
    private WCGGuiWndSprite _m_wSkillIconWnd;

    protected WCGGGUIWndCardFirstUnlockSkillDetail()
        : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndCardFirstUnlockSkillDetail instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardFirstUnlockSkillDetail();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCardFirstUnlockSkillDetail.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCardFirstUnlockSkillDetail.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // do nothing
    }

    protected override void _onHideWnd()
    {
        // do nothing
    }

    protected override void _onReset()
    {
        // Reset only drops the loaded texture and keeps the wrapper for the next showing.
        // `_onDiscard` frees the wrapper itself.
        if (_m_wSkillIconWnd != null)
        {
            _m_wSkillIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wSkillIconWnd != null)
        {
            _m_wSkillIconWnd.discard();
        }
        _m_wSkillIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        if (wnd.imgSkillIcon != null)
        {
            _m_wSkillIconWnd = new WCGGuiWndSprite(wnd.imgSkillIcon);
        }
    }

    public void showWnd(long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPos)
    {
        // Filling and positioning both run inside the callback given to `base.showWnd`, in that
        // order.
        base.showWnd(
            delegate()
            {
                _setSkillDetail(_cardId, _cardLevel, _skillRef);
                _setWndPos(_showPos);
            });
    }

    private void _setSkillDetail(long _cardId, int _cardLevel, WCGSkillRefObj _skillRef)
    {
        if (_skillRef == null)
        {
            return;
        }

        string _desc = string.Empty;
        // `string.Format` throws when the translated text refers to more arguments than
        // `desc_args` holds. For example, "{0} dmg to {1}" with a single argument fails. The catch
        // logs this and leaves the description empty, so the name, condition and icon are still
        // set.
        try
        {
            _desc = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.desc)
                , _skillRef.desc_args.ToArray());
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }

        ALUGUICommon.setLabelTxt(wnd.txtDesc, _desc);
        ALUGUICommon.setLabelTxt(wnd.txtSkillName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.name));
        ALUGUICommon.setLabelTxt(wnd.txtCondition, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.condition_desc));
        if (_m_wSkillIconWnd != null)
        {
            _m_wSkillIconWnd.setTexture(_skillRef.icon);
        }
        WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_cardId);
        // The section is enabled only when the card id resolves to an actor of type `NORMAL`. An
        // unknown id hides it.
        ALUGUICommon.setGameObjEnable(wnd.whenIsAcotrShow, _actorRef != null && _actorRef.actor_type == EWCGActorType.NORMAL);
    }

    private void _setWndPos(Vector2 _screenPos)
    {
        if (null == wnd)
        {
            return;
        }
        Vector2 _pos;

        // Converts the screen point into `rectWindow`'s local space through the full canvas
        // camera, as a screen-space-camera canvas requires.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.rectWindow, _screenPos
            , WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out _pos);
        // Shifts x by half the window width. For example, a width of 400 adds 200. The result is
        // then added to the current anchored position.
        _pos.Set(_pos.x + wnd.rectWindow.rect.width * 0.5f, _pos.y);
        ALUGUICommon.setUIPos(wnd.rectWindow, wnd.rectWindow.anchoredPosition + _pos);
    }

    // 關閉
    private void _onClickCloseBtn(GameObject _go)
    {
		// Closing removes the last queued node of this type rather than hiding the window
		// directly.
		WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueCardUnlockSkillDetailNode));
    }
}
