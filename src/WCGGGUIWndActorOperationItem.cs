/*
 * Drives one operation button for an actor in battle. It shows the operation's icon, an optional
 * translated name and cost items, colours each cost by whether the player's own team can afford
 * it, and grays the images when the operation is disabled. _onWndInitDone wires the button's
 * click, long-press and press events to handlers that forward to delegates the owner assigns. It
 * also caches the self team from _AWCGGStageBattle.instance, so init needs that battle stage to
 * exist. setOperationItem refreshes costs and name on every call but redraws the icon and gray
 * state only when the operation or the enabled flag changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndActorOperationItem
    : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoActorOperationItem>
{
    private WCGGuiWndSprite _m_wtSpriteIconWnd = null;
    private List<WCGGGUIWndCommonBattleResItem> _m_lBattleResList;

  /// <summary>
  /// Owner-assigned callbacks; each UI handler does nothing while its delegate is null. Click and
  /// long press pass this item, and press passes the raw pointer data.
  /// </summary>
  private Action<WCGGGUIWndActorOperationItem> _m_dClickItem;
    private Action<WCGGGUIWndActorOperationItem> _m_dLongPressDelegate;
    private Action<bool, UnityEngine.EventSystems.PointerEventData> _m_dPressItemAction;

  /// <summary>
  /// The last operation and enabled flag drawn; setOperationItem compares against them to skip
  /// redrawing the icon and gray state.
  /// </summary>
  private WCGActorOperation _m_apActorOperation;
    private bool _m_bIsEnable;

    /// <summary>
    /// Team whose ResourceMgr decides the cost text colour, read once at init.
    /// </summary>
    private WCGBattleTeam _m_btTeam;

  public WCGGGUIWndActorOperationItem(WCGGGUIMonoActorOperationItem _wnd)
        : base(_wnd)
    {
        _m_dClickItem = null;
    }

    public Action<WCGGGUIWndActorOperationItem> clickItemAction {
        get { return _m_dClickItem; }
        set { _m_dClickItem = value; }
    }

    public Action<WCGGGUIWndActorOperationItem> longPressDelegate {
        get { return _m_dLongPressDelegate; }
        set { _m_dLongPressDelegate = value; }
    }

    public Action<bool, UnityEngine.EventSystems.PointerEventData> pressItemAction {
        get { return _m_dPressItemAction; }
        set { _m_dPressItemAction = value; }
    }

    public WCGActorOperation actorOperation {
        get { return _m_apActorOperation; }
    }

    protected override void _onShowWnd()
    {
      
    }

    protected override void _onHideWnd()
    {
      
    }

    /**
     * 重置窗体
     */

    protected override void _onReset()
    {
        // Drops the icon texture and all three callbacks so a reused item cannot call a former
        // owner. Clearing _m_lBattleResList removes the cost items built at init, and only
        // _onWndInitDone adds them.
        if( _m_wtSpriteIconWnd != null )
            _m_wtSpriteIconWnd.discardTexture();

        _m_dClickItem = null;
        longPressDelegate = null;
        _m_dPressItemAction = null;

      _m_lBattleResList.Clear();
    }

    /**
     * 销毁窗体
     */

    protected override void _onDiscard()
    {
        if( _m_wtSpriteIconWnd != null )
            _m_wtSpriteIconWnd.discard();
        _m_wtSpriteIconWnd = null;

        _m_dClickItem = null;
        longPressDelegate = null;
        _m_dPressItemAction = null;

      _m_lBattleResList.Clear();
    }

    /**
     * 窗体初始化完成
     */

    protected override void _onWndInitDone()
    {
        if( null == wnd )
            return;

        if( null != wnd.icon )
            _m_wtSpriteIconWnd = new WCGGuiWndSprite( wnd.icon );

        // The same btnOperation feeds all three handlers, which forward to the delegates above.
        GarvaFen.ALUGUICommon.combineBtnClick(
            wnd.btnOperation, _onClickOperationButton );
        GarvaFen.ALUGUICommon.combineBtnLongPress(
            wnd.btnOperation, _onLongPressSelectButton );
        GarvaFen.ALUGUICommon.combineBtnPress(
            wnd.btnOperation, _onPressButton );

      //costUIItem
        _m_lBattleResList = new List<WCGGGUIWndCommonBattleResItem>();
        // Builds one cost item per non-null mono slot, in slot order; null slots shift later items
        // down.
        if(wnd.monoBattleResItemList != null)
        {
            WCGGGUIMonoCommonBattleResItem costMono = null;
            for (int i = 0; i < wnd.monoBattleResItemList.Count; ++i)
            {
                costMono = wnd.monoBattleResItemList[i];
                if (costMono == null)
                    continue;
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(costMono);
                _m_lBattleResList.Add(tempResUIItem);
            }
        }
        _m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
    }

    private WCGGGUIWndCommonBattleResItem tempResUIItem;

  /// <summary>
  /// A null operation returns without touching anything. Costs and name refresh on every call, even
  /// for the operation already shown, so cost colours follow the team's current resources. The icon
  /// and gray state are redrawn only when the operation reference or _enable differs from the last
  /// call.
  /// </summary>
  public void setOperationItem(
        WCGActorLogic _actor, WCGActorOperation _actorOperation, bool _enable )
    {
        if( _actorOperation == null )
            return;

      _refreshResCost(_m_btTeam, _actorOperation.cost_condition_list);

        // name_is_show toggles the name node; when the node is shown, the label gets the
        // translated operation_introduce.
        if( _actorOperation.name_is_show )
        {
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goName, true );
            GarvaFen.ALUGUICommon.setLabelTxt(
                wnd.txtName, 
                WCGSingleton<WCGTextTranslate>.instance
                    .getLanguage( _actorOperation.operation_introduce ) );
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.goName, false );
        }

        if( object.ReferenceEquals( _m_apActorOperation, _actorOperation )
            && _enable == _m_bIsEnable )
            return;

        _m_apActorOperation = _actorOperation;
        _m_bIsEnable = _enable;

        if( _m_wtSpriteIconWnd != null )
            _m_wtSpriteIconWnd.setTexture( _actorOperation.icon );

        // set gray
        _setItemGray( !(_enable) );
    }

    /// <summary>
    /// Cost i fills UI item i until the UI list ends, index counts filled slots, and the second
    /// loop hides items from index on. Each shown cost also gets its text colour from
    /// OperationEnough for the team, so a cost the team cannot pay is passed false.
    /// </summary>
    private void _refreshResCost(WCGBattleTeam _team, List<WCGActorCost> _actorCostList)
    {
        WCGActorCost costItem = null;
        int index = 0;
        for (int i = 0; i < _actorCostList.Count; ++i)
        {
            if(i >= _m_lBattleResList.Count)
                break;
            costItem = _actorCostList[i];
            if (costItem == null)
                continue;
            tempResUIItem = _m_lBattleResList[i];
            tempResUIItem.showWnd();
            tempResUIItem.setBattleResItem(costItem.cost_resource_type, costItem.produce_cost, string.Empty);
            tempResUIItem.refreshTextColor(_team.ResourceMgr.OperationEnough(costItem.cost_resource_type, costItem.produce_cost));

            index++;
        }
        for (int i = index; i < _m_lBattleResList.Count; ++i)
        {
            tempResUIItem = _m_lBattleResList[i];
            if (tempResUIItem == null)
                continue;
            tempResUIItem.hideWnd();
        }
    }

  #region ui event

    private void _onClickOperationButton( GameObject _go )
    {
        if( _m_dClickItem == null )
            return;

        _m_dClickItem( this );
    }

    private void _onLongPressSelectButton()
    {
        if( _m_dLongPressDelegate == null )
            return;

        _m_dLongPressDelegate( this );
    }

    private void _onPressButton( bool _isDown, UnityEngine.EventSystems.PointerEventData _pointerEventData )
    {
        if( _m_dPressItemAction == null )
            return;

        _m_dPressItemAction( _isDown, _pointerEventData );
    }

  /// <summary>
  /// Grays or restores every image in grayImgList through WCGGameCommonInfo.
  /// </summary>
  protected void _setItemGray(bool _gray)
    {

        if (_gray)
        {

            for( int i = 0; i < wnd.grayImgList.Count; ++i )
                WCGGameCommonInfo.grayImage( wnd.grayImgList[i] );
        }
        else
        {

            for( int i = 0; i < wnd.grayImgList.Count; ++i )
                WCGGameCommonInfo.disgrayImage( wnd.grayImgList[i] );
        }
    }

  #endregion // ui event
}
