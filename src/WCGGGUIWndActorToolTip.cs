/*
 * A singleton tooltip for an actor or building card. Init wraps the talent grid, the icon and each
 * non-null property-row widget. setActorDetail and setBuildingDetail both start with
 * setDetailbase, which sets the icon, name and type. setDetailbase also builds a property
 * container from the base property plus the level and card-upgrade additions, and gives each row
 * its value. After that, actor detail shows either the talent grid or the intro text, depending on
 * the level's city-skill list; building detail always shows the intro text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIWndActorToolTip : _ATALBasicUIWnd<WCGGGUIMonoActorToolTip> {
	
    private WCGActorRefObj _m_actorRef = null;

	private WCGGGUIWndCardTalentGrid _m_wTalentSubWnd = null;  
    /// <summary>
    /// This list stays null until _onWndInitDone creates it; reset and discard both walk it,
    /// skipping null entries.
    /// </summary>
    private List<WCGGGUIWndActorPropItem> _m_lPropList = null;
    private WCGGuiWndSprite _m_wIconWnd = null;

    /// <summary>
    /// A new container is built on each setDetailbase call, so modifiers from a previously shown
    /// actor are not carried over.
    /// </summary>
    private WCGPropertyContainer _m_basicProperty;
    /// <summary>
    /// This is a scratch field shared by the loops in reset, discard and setDetailbase.
    /// </summary>
    private WCGGGUIWndActorPropItem tmpWnd = null;

    static private WCGGGUIWndActorToolTip _g_instance = new WCGGGUIWndActorToolTip();

    protected WCGGGUIWndActorToolTip() : base( EALUIWndLayer.ADDITION ) {
        
    }

    static public WCGGGUIWndActorToolTip instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndActorToolTip();
            }

            return _g_instance;
        }
    }
		
    override protected string _monoAssetPath {
        get { return WCGGGUIMonoActorToolTip.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoActorToolTip.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}

	override protected void _onReset() {
		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.discardTexture();
		}

        if ( null != _m_wTalentSubWnd ) {
            _m_wTalentSubWnd.resetWnd();
        }

        if ( null != _m_lPropList ) {
            tmpWnd = null;
            for (int i = 0; i < _m_lPropList.Count; i++) {
                tmpWnd = _m_lPropList[i];
                if ( null == tmpWnd ) {
                    continue;
                }

                tmpWnd.resetWnd();
            }
        }
	}

	override protected void _onDiscard() {
		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.discardTexture();
		}
		_m_wIconWnd = null;

        if ( null != _m_wTalentSubWnd ) {
            _m_wTalentSubWnd.resetWnd();
        }
        _m_wTalentSubWnd = null;

        if ( null != _m_lPropList ) {
            tmpWnd = null;
            for (int i = 0; i < _m_lPropList.Count; i++) {
                tmpWnd = _m_lPropList[i];
                if ( null == tmpWnd ) {
                    continue;
                }

                tmpWnd.discard();
            }
        }
        _m_lPropList.Clear();
	}

    override protected void _onWndInitDone() {
        if ( null == wnd ) {
            return;
        }

        if ( null != wnd.monoTalentGrid ) {
            // The grid is created in CARD_TOOLTIP mode and is only filled by setActorDetail.
            _m_wTalentSubWnd = new WCGGGUIWndCardTalentGrid( wnd.monoTalentGrid, EWCGGUIActorTalentUIType.CARD_TOOLTIP );
        }

        if ( null != wnd.imgIcon ) {
            _m_wIconWnd = new WCGGuiWndSprite( wnd.imgIcon );
        }

        // The list is created only once. Each init appends one wrapper per non-null widget in
        // wnd.propList.
        if ( null == _m_lPropList ) {
            _m_lPropList = new List<WCGGGUIWndActorPropItem>();
        }

        WCGGGUIMonoActorPropItem tmpUIMonoPropItem = null;
        if ( null != wnd.propList ) {
            for ( int t = 0; t < wnd.propList.Count; t++ ) {
                tmpUIMonoPropItem = wnd.propList[t];
                if ( null == tmpUIMonoPropItem ) {
                    continue;
                }

                _m_lPropList.Add( new WCGGGUIWndActorPropItem( tmpUIMonoPropItem ) );
            }
        }
    }

	
    /// <summary>
    /// _condition is passed straight to the talent grid; this method does not read it.
    /// </summary>
    public void setActorDetail( WCGActorRefObj _actorRef, int _level, WCGActorLogic _condition ) {
		if ( null == _actorRef ) {
            return;
		}

		_m_actorRef = _actorRef;

		setDetailbase( _m_actorRef, _level );

		WCGActorLevel tmpActorLevel = _actorRef.GetLevelInfo( _level );
		// If the level has city skills to show, the property node and talent grid are displayed
		// and the unlock tip is hidden. With an empty list, this is reversed and the translated
		// intro fills the description.
		if ( tmpActorLevel.main_city_skill_list_show.Count > 0 ) {
            ALUGUICommon.setGameObjEnable( wnd.propNode, true );
            ALUGUICommon.setGameObjEnable( wnd.unlockTipNode, false );

            if ( null != _m_wTalentSubWnd ) {
				_m_wTalentSubWnd.showWnd();
                _m_wTalentSubWnd.setItemsList( _actorRef, tmpActorLevel, _condition );
            }
		} else {
			ALUGUICommon.setGameObjEnable( wnd.unlockTipNode, true );
            ALUGUICommon.setGameObjEnable( wnd.propNode, false );
            ALUGUICommon.setLabelTxt( wnd.txtDesc,  WCGSingleton<WCGTextTranslate>.instance.getLanguage( _actorRef.introduce ) );
		}
    } 

	/// <summary>
	/// Buildings never use the talent grid: the unlock-tip node and the intro text are always
	/// shown.
	/// </summary>
	public void setBuildingDetail( WCGActorRefObj _actorRef, int _level ) {
		if ( null == _actorRef ) {
			return;
		}

		setDetailbase( _actorRef, _level );

        ALUGUICommon.setGameObjEnable( wnd.unlockTipNode, true );
        ALUGUICommon.setGameObjEnable( wnd.propNode, false);
		ALUGUICommon.setLabelTxt( wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _actorRef.introduce ) );
	}


    private void setDetailbase( WCGActorRefObj _data, int _level ) {
        if ( null == _data ) {
            return;
        }
        
        if ( null != _m_wIconWnd ) {
            _m_wIconWnd.setTexture( _data.small_icon );
        }

        ALUGUICommon.setLabelTxt( wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _data.name ) );

        // The race ref is only checked for presence; the type label text comes from
        // getActorTypeName. Without a race ref, the label keeps its previous text.
        WCGRaceRefObj raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_data.raceId);
        if (raceRef != null) {
            ALUGUICommon.setLabelTxt(wnd.txtType, _data.getActorTypeName());
        }

        WCGActorLevel tmpActorLevel = _data.GetLevelInfo( _level );
        WCGCardUpRefObj tmpCardUpRef = _data.getCardUpLevelRef( _level );
            
        WCGPropertyModifier tmpBaseProperty = _data.property;
        _m_basicProperty = new WCGPropertyContainer();
        // The base property is always added. The level and card-upgrade additions below are added
        // only when that level has an entry.
        _m_basicProperty.addModifier( tmpBaseProperty );

        if ( null != tmpActorLevel ) {
            _m_basicProperty.addModifier( tmpActorLevel.addition_property );
        }

        if ( null != tmpCardUpRef ) {
            _m_basicProperty.addModifier( tmpCardUpRef.addition_property );
        }

        tmpWnd = null;
        // Each row asks the container for its own wnd.prop. Which properties appear is therefore
        // set by the rows in the widget, not by the actor data.
        for (int i = 0; i < _m_lPropList.Count; i++) {
            tmpWnd = _m_lPropList[i];
            if ( null == tmpWnd ) {
                continue;
            }

            tmpWnd.setPropertyItem( _data, _m_basicProperty.getValue( tmpWnd.wnd.prop ) );
        }
    }
}
