/*
 * Row view for one recommended player. It stores the recommendation and fills the shared player
 * icon from it. When its delete, detail and apply buttons are clicked, it raises events that carry
 * the row itself.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndFriendRecommandItem : _ATWCGGGUIWndFriendItem<WCGGGUIMonoFriendRecommandItem>
{
    //---------------------------------------------------variable--------------------------------------------------
    
    //---var---
    private WCGRecommand _m_frRecommmand;

    public Action<WCGGGUIWndFriendRecommandItem> clickDelect;

    public Action<WCGGGUIWndFriendRecommandItem> clickDetail;

    public Action<WCGGGUIWndFriendRecommandItem> clickApp;

    //------------------------------------value--------------------------------
    
    public WCGRecommand recommandData{get{return _m_frRecommmand;}}
    
	//--------------------------------------------------function---------------------------------------------------
    
	//---constructive function---
    public WCGGGUIWndFriendRecommandItem( WCGGGUIMonoFriendRecommandItem _wnd ) : base ( _wnd )
	{
	}
    
	//---public function---
    
	//---protected function---
    protected override void _onWndInitDone ()
    {
        // The base init runs first so the player icon exists before setItem uses it.
        base._onWndInitDone();
        ALUGUICommon.combineBtnClick(wnd.btnDelect, _onClickDelect);
        ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetail);
        ALUGUICommon.combineBtnClick(wnd.btnApp, _onClickApp);
    }

    /// <summary>
    /// Null data is ignored, and the row keeps its previous recommendation and icon.
    /// </summary>
    public void setItem(WCGRecommand _data)
    {
        if(_data == null)
        {
            return;
        }
        _m_frRecommmand = _data;
        setPlayerInfo(_data);
    }

    protected void _onClickDelect(GameObject _go)
    {
        if(clickDelect != null)
        {
            clickDelect(this);
        }
    }

    protected void _onClickDetail(GameObject _go)
    {
        if(clickDetail != null)
        {
            clickDetail(this);
        }
    }
    
    protected void _onClickApp(GameObject _go)
    {
        // Each event fires only when the grid has subscribed to it.
        if(clickApp != null)
        {
            clickApp(this);
        }
    }
    
	//---private function---
}
