/*
 * Shows one actor in a grid item: its icon or body art, a quality frame, a home-level sprite, its
 * resource costs and its population cost. _onWndInitDone wraps the mono's images and builds one
 * cost item per mono cost slot. The setActorRef overloads each resolve an actor and level pair and
 * pass it to _setActorRef. That method skips a pair already shown, resets when either half is
 * missing, and otherwise stores the pair and refreshes every part. _onReset releases textures and
 * clears the stored pair so the item can be refilled, while _onDiscard destroys the wrappers; the
 * two concrete subclasses differ only in what showArmsTexture puts in the main image.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class _ATWCGGGUIWndBaseActorItem<T> : GarvaFen._ATALUGUIBasicGridItemWnd<T>
    where T : WCGGGUIMonoBaseActorItem
{
    /// <summary>
    /// The pair currently on screen. _setActorRef compares the incoming pair to these by reference,
    /// and _onReset nulls them so the first set after a reset is never skipped.
    /// </summary>
    private WCGActorRefObj _m_actorRef;
    private WCGActorLevel _m_actorLvlRef;

  #region texture

    /// <summary>
    /// Wrappers exist only when the mono has the matching image and stay null otherwise. They are
    /// protected so subclasses can set their own textures.
    /// </summary>
    protected WCGGuiWndTexture _m_wtTexArmsWnd = null;
    protected WCGGuiWndSprite _m_wtIconQuality = null;

  #endregion // texture

  #region show detail attribute

    private WCGGuiWndSprite _m_wtHomeLv = null;

  #endregion // show detail attribute

  public _ATWCGGGUIWndBaseActorItem(T _wnd)
        : base(_wnd)
    {
    }

    public WCGActorRefObj actorRef {
        get { return _m_actorRef; }
    }

    public WCGActorLevel actorLvlRef {
        get { return _m_actorLvlRef; }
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
        // Keeps the wrappers and cost items for reuse and drops only their textures and the stored
        // pair; _onDiscard is the method that destroys the wrappers.
        if( _m_wtTexArmsWnd != null )
            _m_wtTexArmsWnd.discardTexture();

        if( _m_wtHomeLv != null )
            _m_wtHomeLv.discardTexture();

        if( _m_wtIconQuality != null )
            _m_wtIconQuality.discardTexture();

        _m_actorRef = null;
        _m_actorLvlRef = null;
    }

    /**
     * 销毁窗体
     */

    protected override void _onDiscard()
    {
        if( _m_wtTexArmsWnd != null )
            _m_wtTexArmsWnd.discard();
        _m_wtTexArmsWnd = null;

        if( _m_wtHomeLv != null )
            _m_wtHomeLv.discard();
        _m_wtHomeLv = null;

        if( _m_wtIconQuality != null )
            _m_wtIconQuality.discard();
        _m_wtIconQuality = null;

        _m_actorRef = null;
        _m_actorLvlRef = null;
    }

    /**
     * 窗体初始化完成
     */

    protected override void _onWndInitDone()
    {
        if( null == wnd )
            return;

        if( null != wnd.imgArms )
            _m_wtTexArmsWnd = new WCGGuiWndTexture( wnd.imgArms );
        if( null != wnd.imgHomeLv )
            _m_wtHomeLv = new WCGGuiWndSprite( wnd.imgHomeLv );

        if( null != wnd.imgQuality )
            _m_wtIconQuality = new WCGGuiWndSprite( wnd.imgQuality );

      //costUIItem
        resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
        // Null mono slots are skipped, so the UI list can be shorter than costResList and its
        // indices shift: slots [a, null, b] give two items, A at 0 and B at 1.
        if(wnd.costResList != null)
        {
            WCGGGUIMonoCommonBattleResItem costMono = null;
            for (int i = 0; i < wnd.costResList.Count; ++i)
            {
                costMono = wnd.costResList[i];
                if (costMono == null)
                    continue;
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(costMono);
                resCostUIItemList.Add(tempResUIItem);
            }
        }
    }

    /// <summary>
    /// Scratch reference reused by the init and refresh loops; its value between calls carries no
    /// meaning.
    /// </summary>
    private WCGGGUIWndCommonBattleResItem tempResUIItem;
    private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList;

  /// <summary>
  /// Looks up the level row for _lvl. A null actor, or a level that GetLevelInfo cannot find (which
  /// is also logged), clears the item with resetWnd instead of leaving stale contents.
  /// </summary>
  public void setActorRef( WCGActorRefObj _actorRef, int _lvl )
    {
        if( _actorRef == null )
        {
            resetWnd();
            return;
        }

        WCGActorLevel actorLvlRef = _actorRef.GetLevelInfo( _lvl );
        if( null == actorLvlRef )
        {
            UnityEngine.Debug.LogError( "找不到id: [" + _actorRef.id
                + "]对应等级[" + _lvl + "]的WCGActorLevel" );

            resetWnd();
            return;
        }

        _setActorRef( _actorRef, actorLvlRef );
    }

  /// <summary>
  /// Passes straight through; the null checks happen in _setActorRef.
  /// </summary>
  public void setActorRef( WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef )
    {
        _setActorRef( _actorRef, _actorLvlRef );
    }

  /// <summary>
  /// Recovers the actor from the level's id through the shared actorMap. If that lookup returns
  /// null, _setActorRef resets the item.
  /// </summary>
  public void setActorRef( WCGActorLevel _actorLvlRef )
    {
        if( _actorLvlRef == null )
        {
            resetWnd();
            return;
        }

        WCGActorRefObj actorRef = WCGSingleton<WCGRefCoreMgr>.instance
            .actorMap.getRef( _actorLvlRef.id );

        _setActorRef( actorRef, _actorLvlRef );
    }

  protected void _setActorRef( WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef )
    {
        // same refs, nothing to refresh
        if( object.ReferenceEquals( _m_actorRef, _actorRef )
            && object.ReferenceEquals( _m_actorLvlRef, _actorLvlRef ) )
            return;

      //check null
        if(_actorRef == null || _actorLvlRef == null)
        {
            resetWnd();
            return;
        }

      // Stored before the refresh calls because _refreshHomeLv reads _m_actorRef rather than
      // taking a parameter.
      _m_actorLvlRef = _actorLvlRef;
      _m_actorRef = _actorRef;

        // refresh texture
        showArmsTexture( _actorRef );

      //refresh cost
        _refreshResCost( _m_actorLvlRef.produce_cost );

        //// set human cost
        GarvaFen.ALUGUICommon.setGameObjEnable( wnd.humancost, _m_actorLvlRef.cost_population > 0 );
        // The population node is shown only when cost_population is above zero, so 0 hides it and
        // 3 shows it; the label text is written either way.
        GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtHumancost, _m_actorLvlRef.cost_population );
        //// set home level texture
        _refreshHomeLv();
    }

    /// <summary>
    /// Sets the main image to the actor's icon and picks the quality frame by looking up the
    /// actor's quality in actorQualityMap: HERO actors get icon_hero and other types get icon. A
    /// missing quality row or frame wrapper leaves the frame unchanged.
    /// </summary>
    protected virtual void showArmsTexture( WCGActorRefObj _actorRef )
    {
        if( _actorRef == null )
            return;
        if( _m_wtTexArmsWnd != null )
            _m_wtTexArmsWnd.setTexture( _actorRef.icon );

        WCGActorQualityRefObj actorQualityRef = WCGSingleton<WCGRefCoreMgr>.instance
            .actorQualityMap.getRef( (int)(_actorRef.quality));
        if (actorQualityRef != null && _m_wtIconQuality != null)
        {
            if (_actorRef.actor_type == EWCGActorType.HERO)
            {
                _m_wtIconQuality.setTexture(actorQualityRef.icon_hero);
            }
            else
            {
                _m_wtIconQuality.setTexture(actorQualityRef.icon);
            }
        }
    }

    /// <summary>
    /// A recommend_condition of 0 hides the home-level node, and any other value shows it with
    /// blood_icon. With no wrapper or no stored actor it returns early and leaves the node as it
    /// was.
    /// </summary>
    public void _refreshHomeLv()
    {
        if( _m_wtHomeLv == null || _m_actorRef == null )
            return;

        if( _m_actorRef.recommend_condition == 0 )
        {
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.homeLvGo, false );
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable( wnd.homeLvGo, true );
            _m_wtHomeLv.setTexture ( _m_actorRef.blood_icon );
        }
    }

    /// <summary>
    /// Pairs cost entry i with UI item i and stops at the end of the UI list, so costs past the UI
    /// slots are not shown. index counts filled slots, and the second loop hides every UI item from
    /// index on. Example: 2 costs and 4 UI items show items 0 and 1 and hide 2 and 3; 5 costs and 3
    /// items show all 3.
    /// </summary>
    private void _refreshResCost(List<WCGActorCost> _actorCostList)
    {
        WCGActorCost costItem = null;
        int index = 0;
        for (int i = 0; i < _actorCostList.Count; ++i)
        {
            if(i >= resCostUIItemList.Count)
                break;
            costItem = _actorCostList[i];
            if (costItem == null)
                continue;

            tempResUIItem = resCostUIItemList[i];
            tempResUIItem.showWnd();
            tempResUIItem.setBattleResItem(costItem.cost_resource_type, costItem.produce_cost, string.Empty);
            index++;
        }
        for (int i = index; i < resCostUIItemList.Count; ++i)
        {
            tempResUIItem = resCostUIItemList[i];
            if (tempResUIItem == null)
                continue;
            tempResUIItem.hideWnd();
        }
    }
}


/// <summary>
/// Concrete item that keeps the base texture choice; its override only forwards to base.
/// </summary>
public class WCGGGUIWndBaseActorItem : _ATWCGGGUIWndBaseActorItem<WCGGGUIMonoBaseActorItem>
{
    public WCGGGUIWndBaseActorItem(WCGGGUIMonoBaseActorItem _wnd)
        : base(_wnd)
    { }

    protected override void showArmsTexture( WCGActorRefObj _actorRef )
    {
        base.showArmsTexture( _actorRef );
    }
}


/// <summary>
/// Variant that puts the actor's body_texture in the main image and leaves the quality frame
/// untouched.
/// </summary>
public class WCGGGUIWndBodyActorItem : _ATWCGGGUIWndBaseActorItem<WCGGGUIMonoBaseActorItem>
{
    public WCGGGUIWndBodyActorItem(WCGGGUIMonoBaseActorItem _wnd)
        : base(_wnd)
    { }

    protected override void showArmsTexture( WCGActorRefObj _actorRef )
    {
        if( _actorRef == null )
            return;

        _m_wtTexArmsWnd.setTexture( _actorRef.body_texture );
    }
}
