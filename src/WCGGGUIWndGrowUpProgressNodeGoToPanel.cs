/*
 * Node sub-window listing the functions a progress node unlocks, in both a small and a big layout.
 * Each layout keeps its own pool of item sub-windows cloned from a template. SetData reads three
 * parallel lists from the node's ref object and sizes both containers by item count. It fills one
 * small and one big item per entry, creating items as needed and hiding any left over. Expanding
 * goes through the grow-up progress window's ChgPanel so only one node is big at a time, while
 * ChgToBig and ChgToSmall set each state directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

public class WCGGGUIWndGrowUpProgressNodeGoToPanel : _AWCCGGGUIBasicSubWnd< WCGGGUIMonoGrowUpProgressNodeGoToPanel >
{
    public WCGGGUIWndGrowUpProgressNodeGoToPanel( WCGGGUIMonoGrowUpProgressNodeGoToPanel _wnd ) : base( _wnd )
    {
    }

    override protected void _onShowWnd()
    {
    }

    override protected void  _onHideWnd()
    {
    }

    override protected void _onReset()
    {
    }

    override protected void  _onDiscard()
    {
    }

    override protected void _onWndInitDone()
    {
        if ( null == wnd )
        {
            return;
        }

        // Both pools start empty here; SetData adds items as needed and never removes them.
        _m_wSmallItems = new List<WCGGGUIWndGrowUpProgressNodeGoToPanelItem>();
        _m_wBigItems = new List<WCGGGUIWndGrowUpProgressNodeGoToPanelItem>();

        ALUGUICommon.combineBtnClick( wnd.btnChgToBig, _onClickChgToBig );
    }

    public void SetData( WCGGrowUpProgressRefObj _ref )
    {
        if ( _ref == null )
        {
            return;
        }

        // The same ref object is not applied again, so edits made inside it are not shown.
        if ( _m_ref == _ref )
        {
            return;
        }

        // The ref is stored before the checks below, so a mismatched or empty ref is also
        // remembered and a repeat call with it returns at the check above.
        _m_ref = _ref;

        List< EWCGLockFuncType > _funcList = _ref.unlock_func_list;
        List< EWCGUIViewType > _goToTypeList = _ref.go_to_for_func_list;
        List< long > _wndArgsList = _ref.args;
        // The three lists are read by the same index, so unequal lengths leave the current items
        // untouched.
        if ( _funcList.Count != _goToTypeList.Count || _funcList.Count != _wndArgsList.Count )
        {
            return;
        }
        if ( _funcList.Count == 0 )
        {
            // A node that unlocks nothing hides the whole panel.
            hideWnd();
            return;
        }

        _chgContainerSize( _funcList.Count );

        WCGGGUIWndGrowUpProgressNodeGoToPanelItem _item = null;
        int _smallShowNum = 0;
        int _bigShowNum = 0;
        // Both pools use the same index, so after the loop both show exactly _funcList.Count
        // items.
        for( int i = 0; i < _funcList.Count; ++i )
        {
            // The pool grows one item at a time. For example, with 2 pooled and 4 entries, items 2
            // and 3 are created.
            if ( i >= _m_wSmallItems.Count )
            {
                _item = _createAndAddItemSmall();
            }
            else
            {
                _item = _m_wSmallItems[ i ];
            }

            _item.showWnd();
            _item.SetData( _funcList[ i ], _goToTypeList[ i ], _wndArgsList[ i ] );
            ++_smallShowNum;

            if ( i >= _m_wBigItems.Count )
            {
                _item = _createAndAddItemBig();
            }
            else
            {
                _item = _m_wBigItems[ i ];
            }

            _item.showWnd();
            _item.SetData( _funcList[ i ], _goToTypeList[ i ], _wndArgsList[ i ] );
            ++_bigShowNum;
        }

        // Leftover items are hidden rather than destroyed. For example, with 5 pooled and 3
        // entries, items 3 and 4 are hidden.
        for ( int i = _smallShowNum; i < _m_wSmallItems.Count; ++i )
        {
            _m_wSmallItems[ i ].hideWnd();
        }
        for ( int i = _bigShowNum; i < _m_wBigItems.Count; ++i )
        {
            _m_wBigItems[ i ].hideWnd();
        }
    }

    private void _chgPanel( bool _toBig )
    {
        if ( wnd == null || wnd.goPanelBig == null || wnd.goPanelSmall == null )
        {
            return;
        }
        // Exactly one of the two layouts is visible after this.
        ALUGUICommon.setGameObjEnable( wnd.goPanelBig, _toBig );
        ALUGUICommon.setGameObjEnable( wnd.goPanelSmall, !_toBig );
    }

    private void _onClickChgToBig( GameObject _go )
    {
        // Routing through the parent enforces a single expanded panel rather than changing state
        // here.
        WCGGGUIWndGrowUpProgress.instance.ChgPanel( this );
    }

    public void ChgPanelByClickParent()
    {
        WCGGGUIWndGrowUpProgress.instance.ChgPanel( this );
    }

    public void ChgToSmall()
    {
        _chgPanel( false );
    }

    public void ChgToBig()
    {
        _chgPanel( true );
    }

    public void ChgPanel()
    {
        if ( wnd == null || wnd.goPanelBig == null || wnd.goPanelSmall == null )
        {
            return;
        }
        // Each object is flipped on its own, so this only swaps the layouts when exactly one of
        // them was active.
        wnd.goPanelBig.SetActive( !wnd.goPanelBig.activeSelf );
        wnd.goPanelSmall.SetActive( !wnd.goPanelSmall.activeSelf );
    }

    private void _chgContainerSize( int _childNum )
    {
        if ( wnd.transPanelSmall == null || wnd.transPanelBig == null || wnd.sizeInfoList == null )
        {
            return;
        }

        // The first entry whose itemNum equals the count sets both widths; with no match the
        // widths stay as they were.
        for ( int i = 0; i < wnd.sizeInfoList.Count; ++i )
        {
            if ( wnd.sizeInfoList[ i ] != null && wnd.sizeInfoList[ i ].itemNum == _childNum )
            {
                wnd.transPanelSmall.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, wnd.sizeInfoList[ i ].widthForSmall );
                wnd.transPanelBig.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, wnd.sizeInfoList[ i ].widthForBig );
                break;
            }
        }
    }

    private WCGGGUIWndGrowUpProgressNodeGoToPanelItem _createAndAddItemSmall()
    {
        WCGGGUIMonoGrowUpProgressNodeGoToPanelItem _mono = null;
        WCGGGUIWndGrowUpProgressNodeGoToPanelItem _wnd = null;
        // The template is cloned, attached to the small container, and given a zero local
        // position, unit scale and no local rotation.
        _mono = UnityEngine.Object.Instantiate( wnd.tempMonoSmallPanelItem ) as WCGGGUIMonoGrowUpProgressNodeGoToPanelItem;
        _mono.transform.SetParent( wnd.transParentForSmallItem );
        _mono.transform.localPosition = Vector3.zero;
        _mono.transform.localScale = Vector3.one;
        _mono.transform.localEulerAngles = Vector3.zero;

        _wnd = new WCGGGUIWndGrowUpProgressNodeGoToPanelItem( _mono );
        _m_wSmallItems.Add( _wnd );
        return _wnd;
    }

    private WCGGGUIWndGrowUpProgressNodeGoToPanelItem _createAndAddItemBig()
    {
        WCGGGUIMonoGrowUpProgressNodeGoToPanelItem _mono = null;
        WCGGGUIWndGrowUpProgressNodeGoToPanelItem _wnd = null;
        // Same steps as the small version, using the big template and big container.
        _mono = UnityEngine.Object.Instantiate( wnd.tempMonoBigPanelItem ) as WCGGGUIMonoGrowUpProgressNodeGoToPanelItem;
        _mono.transform.SetParent( wnd.transParentForBigItem );
        _mono.transform.localPosition = Vector3.zero;
        _mono.transform.localScale = Vector3.one;
        _mono.transform.localEulerAngles = Vector3.zero;

        _wnd = new WCGGGUIWndGrowUpProgressNodeGoToPanelItem( _mono );
        _m_wBigItems.Add( _wnd );
        return _wnd;
    }

    private List< WCGGGUIWndGrowUpProgressNodeGoToPanelItem >   _m_wSmallItems = null;
    private List< WCGGGUIWndGrowUpProgressNodeGoToPanelItem >   _m_wBigItems = null;
    private WCGGrowUpProgressRefObj                             _m_ref = null;
}
