/*
 * A singleton tooltip window that shows one actor operation: its icon, its translated name, type
 * and description, and a row for each resource cost. _onWndInitDone wraps the icon image and each
 * non-null cost-row widget, and it takes the self team from the battle stage. setOpertionDetail
 * fills the labels, stores the operation and draws the cost rows through _refreshResCost. While
 * the window is shown and a team was found, the team's resource-count change event is hooked, and
 * the same refresh is rerun on the stored operation. This keeps each row's text colour in step
 * with whether the team can currently pay that cost.
 */
using GarvaFen;
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIWndActorOperationToolTip : _ATALBasicUIWnd<WCGGGUIMonoActorOperationToolTip> {
    private WCGGuiWndSprite _m_wIconWnd = null;

    private WCGBattleTeam _m_btTeam = null;
    private WCGActorOperation _m_aoOperation = null;

    /// <summary>
    /// Cost-row wrappers are built in _onWndInitDone, and null widgets are skipped. Index i here is
    /// therefore the i-th usable row, which is not always the i-th entry in the mono's list.
    /// </summary>
    private List<WCGGGUIWndCommonBattleResItem> _m_lResCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();


    /// <summary>
    /// The instance is created eagerly; the getter only builds a new one if this field has become
    /// null.
    /// </summary>
    static private WCGGGUIWndActorOperationToolTip _g_instance = new WCGGGUIWndActorOperationToolTip();

    protected WCGGGUIWndActorOperationToolTip() : base( EALUIWndLayer.ADDITION ) {
        
    }

    static public WCGGGUIWndActorOperationToolTip instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndActorOperationToolTip();
            }

            return _g_instance;
        }
    }


    override protected string _monoAssetPath {
        get { return WCGGGUIMonoActorOperationToolTip.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoActorOperationToolTip.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }


    override protected void _onShowWnd() {
        if ( null != _m_btTeam ) {
            // This pairs with the removal in _onHideWnd, so cost rows are refreshed only while the
            // tooltip is visible. No handler is added if _m_btTeam is still null when the window
            // is shown.
            _m_btTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
        }
    }

    override protected void _onHideWnd() {
        if ( null != _m_btTeam ) {
            _m_btTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        }
    }

    override protected void _onReset() {
        if ( null != _m_wIconWnd ) {
            _m_wIconWnd.discardTexture();
        }

        // The wrapper list is emptied here and only refilled by _onWndInitDone. Until then,
        // _refreshResCost finds no rows to fill or hide.
        _m_lResCostUIItemList.Clear();
    }

    override protected void _onDiscard() {
        if ( null != _m_wIconWnd ) {
            _m_wIconWnd.discardTexture();
        }
        _m_wIconWnd = null;

        _m_lResCostUIItemList.Clear();
    }

    override protected void _onWndInitDone() {
        if ( null == wnd ) {
            return;
        }

        if ( null != wnd.imgIcon ) {
            _m_wIconWnd = new WCGGuiWndSprite( wnd.imgIcon );
        }

        if ( null != wnd.costResList ) {

            WCGGGUIMonoCommonBattleResItem tmpMonoRes = null;
            WCGGGUIWndCommonBattleResItem tmpWndRes = null;
            for (int i = 0; i < wnd.costResList.Count; i++) {
                tmpMonoRes = wnd.costResList[i];
                if ( null == tmpMonoRes ) {
                    continue;
                }

                tmpWndRes = new WCGGGUIWndCommonBattleResItem( tmpMonoRes );
                _m_lResCostUIItemList.Add( tmpWndRes );
            }
        }

        // The team is read once, when init finishes. Cost colouring and the change subscription
        // both use this reference.
        _m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
    }


    /// <summary>
    /// Cost i is drawn into row i. The loop stops once the rows run out, and every row from the
    /// count of filled rows onward is hidden. Example: 2 costs and 4 rows fill rows 0 and 1, and
    /// hide rows 2 and 3. With 5 costs and 4 rows, the loop breaks at i = 4, the fifth cost is not
    /// drawn and no row is hidden.
    /// </summary>
    private void _refreshResCost( List<WCGActorCost> _actorCostList ) {
        WCGActorCost tmpActorCost = null;
        int tmpInitCount = 0;

        WCGGGUIWndCommonBattleResItem tmpResCostWnd = null;

        for (int i = 0; i < _actorCostList.Count; i++) {
            if ( i >= _m_lResCostUIItemList.Count ) {
                break;
            }

            tmpActorCost = _actorCostList[i];
            if ( null == tmpActorCost ) {
                continue;
            }
			
			tmpResCostWnd = _m_lResCostUIItemList[i];
			tmpResCostWnd.showWnd();
			tmpResCostWnd.setBattleResItem( tmpActorCost.cost_resource_type, tmpActorCost.produce_cost, string.Empty );
            // The colour flag is the team's OperationEnough answer for this resource type and
            // amount, taken at the moment of the refresh.
            tmpResCostWnd.refreshTextColor( _m_btTeam.ResourceMgr.OperationEnough( tmpActorCost.cost_resource_type, tmpActorCost.produce_cost ) );

            tmpInitCount++;
         }

        for ( int t = tmpInitCount; t < _m_lResCostUIItemList.Count; t++ ) {
            tmpResCostWnd = _m_lResCostUIItemList[t];
            if ( null == tmpResCostWnd ) {
                continue;
            }

            tmpResCostWnd.hideWnd();
        }
    }

	/// <summary>
	/// The operation is stored before the null check. A null argument therefore clears it, so
	/// resource changes stop refreshing the rows, while the labels keep their last text.
	/// </summary>
	public void setOpertionDetail( WCGActorOperation _data ) {
		_m_aoOperation = _data;
		if ( null == _data ) {
			return;
		}
			
		if ( null != _m_wIconWnd ) {
			_m_wIconWnd.setTexture( _data.icon );
		}

		ALUGUICommon.setLabelTxt( wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _data.operation_introduce ) );
        ALUGUICommon.setLabelTxt( wnd.txtType, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _data.operation_type_desc ) );
		// desc_args is turned into an array and passed as the arguments for the translated
		// description text.
		ALUGUICommon.setLabelTxt( wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _data.operation_desc, _data.desc_args.ToArray() ) );
        _refreshResCost( _data.cost_condition_list );
    }
		
    /// <summary>
    /// The change details are ignored; any resource change redraws all cost rows from the stored
    /// operation.
    /// </summary>
    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValu) {
        if ( null != _m_aoOperation ) {
            _refreshResCost( _m_aoOperation.cost_condition_list );
        }
    }
}
