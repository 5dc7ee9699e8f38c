/// <summary>
/// 卡牌详情天赋界面
/// </summary>
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCardSPDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoCardSPDetail>
{
    /// <summary>
    /// Whole-second time before which close clicks are ignored.
    /// </summary>
    private long nextClickTime = 0;

    protected WCGGGUIWndCardSPDetail() : base(EALUIWndLayer.ADDITION){}

    private static WCGGGUIWndCardSPDetail _g_instance = new WCGGGUIWndCardSPDetail();
    public static WCGGGUIWndCardSPDetail instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardSPDetail();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCardSPDetail.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCardSPDetail.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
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
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    public void showWnd(WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty)
    {
        // The content is filled through the callback given to the base showWnd, with the actor and
        // panel property captured by the closure.
        base.showWnd(delegate() { _setCardSPDetail(_actorRef, _panelProperty);});
    }

    public void setWndPos(Vector2 _screenPos)
    {
        if (null == wnd)
        {
            return;
        }
        Vector2 wordPos;
        // Converts the screen point into local coordinates of the window's own RectTransform,
        // using the full canvas camera.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.gameObject.GetComponent<RectTransform>(), _screenPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out wordPos);
        // Moves the window 200 units above the point: a point at (50, 80) places it at (50, 280).
        wordPos.Set(wordPos.x,wordPos.y + 200);
        ALUGUICommon.setUIPos(wnd.wndRect, wordPos);

    }

    private void _setCardSPDetail(WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty)
    {
        // A missing actor or panel property resets the window.
        if (_actorRef == null || _panelProperty == null)
        {
            resetWnd();
            return;
        }
        // The SP type map is keyed by the actor's id. When there is no entry, the description
        // label keeps its previous text.
        WCGSPTypeRefObj spdetailRef = WCGSingleton<WCGRefCoreMgr>.instance.spTypeMap.getRef(_actorRef.id);
        if (spdetailRef != null)
        {
            ALUGUICommon.setLabelTxt(wnd.txtDesc,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(spdetailRef.desc,
                    spdetailRef.desc_args_list.ToArray()));
        }

    }

    //关闭按钮点击
    private void _onClickCloseBtn(GameObject _go)
    {
         // Truncating to whole seconds and adding 1 makes a debounce. A click at 3.7 s sets the
         // limit to 4, so the next click passes only once the truncated time reaches 5, at 5.0 s.
         if ((long)Time.realtimeSinceStartup > nextClickTime)
        {
            nextClickTime = (long)Time.realtimeSinceStartup + 1;
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
    }
}
