/*
 * A shared window on the addition layer that shows a hero skill's formatted description. Its close
 * button leaves the current state of the card info addition scene. setHeroSkillDetail formats the
 * translated description with the skill's arguments, and a null skill leaves the label unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndHeroSkillDetail : _ATALBasicUIWnd<WCGGGUIMonoHeroSkillDetail>
{
    /// <summary>
    /// Created eagerly; the getter rebuilds it only if the field was cleared.
    /// </summary>
    private static WCGGGUIWndHeroSkillDetail _g_instance = new WCGGGUIWndHeroSkillDetail();


    /* INSTANCE VARIABLE AREA - BEGIN */

    /* INSTANCE VARIABLE AREA - END */

    /* CLASS METHOD AREA - BEGIN */

    protected WCGGGUIWndHeroSkillDetail()
        : base(EALUIWndLayer.ADDITION)
    {

    }

    public static WCGGGUIWndHeroSkillDetail instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndHeroSkillDetail();
            }

            return _g_instance;
        }
    }

    /* CLASS METHOD AREA - END */

    /* INSTANCE METHOD AREA - BEGIN */
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoHeroSkillDetail.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoHeroSkillDetail.objName;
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

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        // The close click is wired once, when the window finishes init.
        ALUGUICommon.combineBtnClick(wnd.btnClose,_onClickCloseBtn);
    }

    public void setHeroSkillDetail(WCGSkillRefObj _skillRef)
    {
        if (_skillRef == null)
        {
            return;
        }

        string desc = string.Empty;
        try
        {
            // The description's placeholders are filled from desc_args in order.
            desc = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.desc), _skillRef.desc_args.ToArray());
        }
        catch(Exception ex)
        {
            // On a format error only the exception is logged and the label is set to the empty
            // string, unlike the talent item, which falls back to the raw text.
            Debug.LogError(ex.ToString());
        }

        ALUGUICommon.setLabelTxt(wnd.txtDesc, desc);
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        // Leaving the scene's current state is how this window is dismissed; it is not hidden
        // directly here.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.exitCurState();
    }
    /* INSTANCE METHOD AREA - END */
}
