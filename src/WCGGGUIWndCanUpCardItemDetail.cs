/*
 * Singleton popup on the addition layer that shows one upgradable card with its property list and
 * lets the player confirm the upgrade. setUpCardDetail records the card and pushes it into the
 * embedded card item and property grid. The confirm button then sends an upgrade request for that
 * card through the card manager. The close and quit buttons both leave the card-detail addition
 * scene. The child views exist only when the prefab provides their slots.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 可升级的卡片详细信息
/// </summary>
public class WCGGGUIWndCanUpCardItemDetail : _ATALBasicUIWnd<WCGGGUIMonoCanUpCardItemDetail>
{
    /// <summary>
    /// Created eagerly; the instance getter builds a new one only if this field is null.
    /// </summary>
    private static WCGGGUIWndCanUpCardItemDetail _g_instance=new WCGGGUIWndCanUpCardItemDetail();

    private WCGGGUIWndCanUpCardItem _m_wUpCard;
    private WCGGGUIWndCardPropertyGrid _m_wPropertyGrid;

    /// <summary>
    /// The card the confirm button acts on. setUpCardDetail sets it and discard clears it, but
    /// reset leaves it in place.
    /// </summary>
    private WCGCardInfo _m_ciCardInfo;

    public static WCGGGUIWndCanUpCardItemDetail instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCanUpCardItemDetail();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndCanUpCardItemDetail()
        : base(EALUIWndLayer.ADDITION)
    { }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCanUpCardItemDetail.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCanUpCardItemDetail.objName; }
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

    protected override void _onDiscard()
    {
        if (_m_wUpCard != null)
        {
            _m_wUpCard.discard();
        }
        _m_wUpCard = null;

        if(_m_wPropertyGrid!=null)
        {
            _m_wPropertyGrid.discard();
        }
        _m_wPropertyGrid = null;

        _m_ciCardInfo=null;
    }

    protected override void _onReset()
    {
        if (_m_wUpCard != null)
        {
            _m_wUpCard.resetWnd();
        }
        if (_m_wPropertyGrid != null)
        {
            _m_wPropertyGrid.resetWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoUpCard != null)
        {
            // Reuses the grid item view to draw the card summary inside the popup.
            _m_wUpCard = new WCGGGUIWndCanUpCardItem(wnd.monoUpCard);
        }
        if (wnd.monoPropertyGrid != null)
        {
            _m_wPropertyGrid = new WCGGGUIWndCardPropertyGrid(wnd.monoPropertyGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnComfirm, _onClickComfirmBtn);
        ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseBtn);
    }


    public void setUpCardDetail(WCGCardInfo _cardInfo)
    {
        _m_ciCardInfo=_cardInfo;
        if (_m_wUpCard != null)
        {
            _m_wUpCard.setCanUpCardItem(_cardInfo);
        }

        if (_m_wPropertyGrid != null)
        {
            _m_wPropertyGrid.setUpCardPropertyList(_cardInfo);
        }

    }


    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>.instance.quitScene();
    }

    private void _onClickComfirmBtn(GameObject _go)
    {
        // With no card recorded, confirm does nothing.
        if(_m_ciCardInfo==null)
        {
            return;
        }
        WCGSingleton<WCGCardInfoMgr>.instance.reqCardUpCard(_m_ciCardInfo.cardId);
    }
}
