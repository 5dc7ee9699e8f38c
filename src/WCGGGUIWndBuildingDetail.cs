/*
 * Singleton detail window on the addition layer that shows a building's HP, armor, build costs and
 * description. _onWndInitDone binds the close and view-armor buttons and builds the HP row, the
 * armor row and one cost row per mono cost slot. setBuildingDetail resolves the building's level,
 * follows its condition_actor to a second actor and level, and sums that actor's base properties
 * with the level and card-up additions. It then fills the rows from the totals. The close button
 * exits the current state of the card-info addition scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBuildingDetail
    : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBuildingDetail>
{
    /// <summary>
    /// Created eagerly; the instance getter rebuilds it if the static ever becomes null. The
    /// constructor is protected, so instance is the way to obtain one.
    /// </summary>
    private static WCGGGUIWndBuildingDetail _g_instance = new WCGGGUIWndBuildingDetail();
    protected WCGGGUIWndBuildingDetail()
        : base(GarvaFen.EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndBuildingDetail instance {
        get {
            if( _g_instance == null )
                _g_instance = new WCGGGUIWndBuildingDetail();

            return _g_instance;
        }
    }

    /// <summary>
    /// These overrides supply the mono's asset path and object name, taken from the mono type, and
    /// WCGGameResCore as the resource core.
    /// </summary>
    protected override string _monoAssetPath {
        get { return WCGGGUIMonoBuildingDetail.assetPath; }
    }

    protected override string _monoObjName {
        get { return WCGGGUIMonoBuildingDetail.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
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
      // Reset keeps the HP and armor rows for reuse but empties buildCostItemList, which only
      // _onWndInitDone fills.
      if(_m_wHPWnd != null )
        _m_wHPWnd.resetWnd();
      if(_m_wArmorWnd != null )
        _m_wArmorWnd.resetWnd();

      //buildCostItemList
      buildCostItemList.Clear();
    }

    /**
     * 销毁窗体
     */

    protected override void _onDiscard()
    {
      // Discard destroys the rows and drops the references.
      if(_m_wHPWnd != null )
        _m_wHPWnd.discard();
      _m_wHPWnd = null;

      if(_m_wArmorWnd != null )
        _m_wArmorWnd.discard();
      _m_wArmorWnd = null;

      //buildCostItemList
      buildCostItemList.Clear();
    }

    /**
     * 窗体初始化完成
     */

    protected override void _onWndInitDone()
    {
        // View armor is bound to an empty handler, so clicking it has no effect.
        GarvaFen.ALUGUICommon.combineBtnClick(
            wnd.btnClose, _onClickCloseBtn );
        GarvaFen.ALUGUICommon.combineBtnClick(
            wnd.btnViewArmor, _onClickViewArmorBtn );

      if(wnd.monoHp != null)
        _m_wHPWnd = new WCGGGUIWndCommonBattleResItem(wnd.monoHp);

      if(wnd.monoArmor != null)
        _m_wArmorWnd = new WCGGGUIWndCommonBattleResItem(wnd.monoArmor);
      
      // Null mono slots are skipped, so row indices follow only the non-null slots.
      buildCostItemList = new List<WCGGGUIWndCommonBattleResItem>();
      //建筑造价
      if(wnd.monoBuildCostList != null)
      {
        WCGGGUIMonoCommonBattleResItem costMono = null;
        for (int i = 0; i < wnd.monoBuildCostList.Count; ++i)
        {
          costMono = wnd.monoBuildCostList[i];
          if (costMono == null)
            continue;
          tempCostUIItem = new WCGGGUIWndCommonBattleResItem(costMono);
          buildCostItemList.Add(tempCostUIItem);
        }
      }
    }

  private WCGGGUIWndCommonBattleResItem _m_wHPWnd = null;
  private List<WCGGGUIWndCommonBattleResItem> buildCostItemList;

    private WCGGGUIWndCommonBattleResItem _m_wArmorWnd = null;

    /// <summary>
    /// Any missing link (the actor, its level, the condition actor or that actor's level) returns
    /// at once and leaves the previous contents on screen. Example: actor X at _level 3 names
    /// condition_actor {Id 7, level 2}. The properties then come from actor 7's base, actor 7's
    /// level 2 additions and X's card-up row for level 3.
    /// </summary>
    public void setBuildingDetail(WCGActorRefObj _actorRef, int _level)
    {
        if( _actorRef == null )
            return;

        WCGActorLevel actorLvlRef = _actorRef.GetLevelInfo( _level );
        if( actorLvlRef == null )
            return;

        WCGActorRefObj serverActorRef
            = WCGSingleton<WCGRefCoreMgr>.instance.actorMap
                .getRef( actorLvlRef.condition_actor.Id );

        if( serverActorRef == null )
            return;

                // 属性与养成表的属性加到一起
        actorLvlRef = serverActorRef.GetLevelInfo(actorLvlRef.condition_actor.level);
        if( actorLvlRef == null )
            return;

        // Each addModifier adds one property source to the container; getValue below then reads a
        // property type from it.
        WCGPropertyContainer aPropertyContainer = new WCGPropertyContainer();
        aPropertyContainer.addModifier( serverActorRef.property );
        aPropertyContainer.addModifier( actorLvlRef.addition_property );

        // The card-up bonus is looked up on the original actor at _level and is optional.
        WCGCardUpRefObj aCardUpLevelRef = _actorRef.getCardUpLevelRef(_level);
        if (aCardUpLevelRef != null)
        {
            aPropertyContainer.addModifier(aCardUpLevelRef.addition_property);
        }

        if (_m_wHPWnd != null)
        {
            // The row icon and label come from the property ref with id 1 through WCGGUICommon.
            // The HP total is cast to int, dropping any fraction, and the row is left unchanged if
            // that ref is missing.
            WCGPropertyRefObj fightingRef = WCGSingleton<WCGRefCoreMgr>.instance
            .propertyMap.getRef(1L);
            if (fightingRef != null)
            {
                _m_wHPWnd.setResItem(WCGGUICommon.getIconSpriteIndex(fightingRef, _actorRef)
                    , (int)aPropertyContainer.getValue(EWCGPropertyType.HP), WCGGUICommon.getPropertyName(fightingRef, _actorRef));

            }
        }

        if (_m_wArmorWnd != null)
        {
            // The armor row takes its icon and translated name from the defence type ref with id 4
            // and its value from the ARMOR total cast to int.
            WCGDefenceTypeRefObj armorRef = WCGSingleton<WCGRefCoreMgr>.instance.defenceTypeMap.getRef(4);//护甲
            if (armorRef != null)
            {
                _m_wArmorWnd.setResItem(armorRef.icon, (int)aPropertyContainer.getValue(EWCGPropertyType.ARMOR)
                    , WCGSingleton<WCGTextTranslate>.instance.getLanguage(armorRef.name));
            }
        }

        _refreshResCost(actorLvlRef.produce_cost);

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDesc
            , WCGSingleton<WCGTextTranslate>.instance.getLanguage(serverActorRef.introduce));
    }

      private WCGBattleTeam _m_btTeam;
      /// <summary>
      /// Scratch reference reused by the init and refresh loops.
      /// </summary>
      private WCGGGUIWndCommonBattleResItem tempCostUIItem;

      /// <summary>
      /// Cost i fills row i until the row list ends, index counts filled rows, and the second loop
      /// hides rows from index on. Example: 1 cost and 3 rows shows row 0 and hides rows 1 and 2.
      /// </summary>
      private void _refreshResCost(List<WCGActorCost> _actorCostList)
    {
        WCGActorCost costItem = null;
        int index = 0;
        for (int i = 0; i < _actorCostList.Count; ++i)
        {
            if(i >= buildCostItemList.Count)
                break;
            costItem = _actorCostList[i];
            if (costItem == null)
                continue;

            tempCostUIItem = buildCostItemList[i];
            tempCostUIItem.showWnd();
            tempCostUIItem.setBattleResItem(costItem.cost_resource_type, costItem.produce_cost, string.Empty);
            index++;
        }
        for (int i = index; i < buildCostItemList.Count; ++i)
        {
            tempCostUIItem = buildCostItemList[i];
            if (tempCostUIItem == null)
                continue;
            tempCostUIItem.hideWnd();
        }
    }

  #region ui event

  /// <summary>
  /// Closing leaves the current state of the card-info addition scene rather than hiding this
  /// window directly.
  /// </summary>
  private void _onClickCloseBtn( GameObject _go )
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.exitCurState();
    }

    private void _onClickViewArmorBtn( GameObject _go )
    {
    }

  #endregion // ui event
}
