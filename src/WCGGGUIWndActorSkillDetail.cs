/*
 * Runs a singleton window on the ADDITION layer that shows one skill's details.
 * setActorSkillDetail fills the description, name, condition text and icon from a skill reference,
 * and setWndPos moves the window to a screen point. The icon wrapper is created in _onWndInitDone
 * only when the image exists. Its texture is dropped on reset, and the wrapper itself is discarded
 * on discard. The close button does not hide this window directly; it asks the card-info addition
 * scene to leave its current state.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndActorSkillDetail : _ATALBasicUIWnd<WCGGGUIMonoActorSkillDetail>
{
    /// <summary>
    /// Created when the class loads; the instance getter builds a new one only if this field has
    /// been set to null.
    /// </summary>
    private static WCGGGUIWndActorSkillDetail _g_instance = new WCGGGUIWndActorSkillDetail();

    private WCGGuiWndSprite _m_wActiveSkillIcon;

    protected WCGGGUIWndActorSkillDetail()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndActorSkillDetail instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndActorSkillDetail();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoActorSkillDetail.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoActorSkillDetail.objName;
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
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset releases only the texture, so the same wrapper can be reused the next time a skill
        // is set.
        if (null != _m_wActiveSkillIcon) { _m_wActiveSkillIcon.discardTexture(); }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wActiveSkillIcon) { _m_wActiveSkillIcon.discard(); }
        _m_wActiveSkillIcon = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

        if (null != wnd.imgActiveSkill)
        {
            // The icon wrapper exists only when the prefab has an active-skill image, so every
            // later use checks it for null.
            _m_wActiveSkillIcon = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }
    }

    public void setActorSkillDetail(WCGSkillRefObj _skillRef, int _cardLevel)
    {
        if (null == _skillRef)
        {
            return;
        }
        //  执 行 ---

        string descStr = string.Empty;
        try
        {
             // The translated description is used as a format string, and desc_args fill its
             // placeholders. If a placeholder index is past the argument count, a FormatException
             // is thrown; it is logged and descStr stays empty, while the name, condition and icon
             // below are still set.
             descStr= string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.desc), 
                                                              _skillRef.desc_args.ToArray());
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
        }

        //  描述
        ALUGUICommon.setLabelTxt(wnd.txtDesc, descStr);
        //  技能名字
        ALUGUICommon.setLabelTxt(wnd.txtActiveSkill, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.name));
        //  发动条件
        ALUGUICommon.setLabelTxt(wnd.txtCondition, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.condition_desc));
        //  技能icon
        if (null != _m_wActiveSkillIcon)
        {
            // The icon texture is set only when the wrapper was created at init.
            _m_wActiveSkillIcon.setTexture(_skillRef.icon);
        }
    }

    public void setWndPos(Vector2 _screenPos)
    {
        if (null == wnd)
        { return; }
        //  执 行 ---

        //  转成ugui窗口的坐标处理方式
        Vector2 localPos;
        // Converts the screen point into rectWindow's local space, using the full canvas's world
        // camera for the conversion.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
                                                                wnd.rectWindow,
                                                                _screenPos,
                                                                WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera,
                                                                out localPos);

        // Shifts the local point by half the window size. For example, width 400, height 300 and
        // local point (10,-20) give (210,130). That offset is then added to the current
        // anchoredPosition, so with a centred pivot the window's lower-left corner lands on the
        // given point.
        localPos.Set(localPos.x + wnd.rectWindow.rect.width * 0.5f, localPos.y + wnd.rectWindow.rect.height * 0.5f);

        ALUGUICommon.setUIPos(wnd.rectWindow, wnd.rectWindow.anchoredPosition + localPos);
    }

    //  event handle 
    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing exits the card-info addition scene's current state instead of calling hideWnd on
        // this window.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.exitCurState();
    }
}
