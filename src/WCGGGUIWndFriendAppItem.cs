/*
 * Row view for one friend application. It stores the application and fills the shared player icon
 * from it. Clicks on its refuse, detail and agree buttons become Action events that carry the row
 * itself, and the owning grid subscribes to them.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndFriendAppItem : _ATWCGGGUIWndFriendItem<WCGGGUIMonoFriendAppItem>
{
    //---------------------------------------------------variable--------------------------------------------------
    
    //---var---
    private WCGFriendApp _m_faFriendApp;

    public Action<WCGGGUIWndFriendAppItem> clickRefuse;

    public Action<WCGGGUIWndFriendAppItem> clickDetail;

    public Action<WCGGGUIWndFriendAppItem> clickAgree;

    //------------------------------------value--------------------------------
    
    public WCGFriendApp appData{get{return _m_faFriendApp;}}
    
	//--------------------------------------------------function---------------------------------------------------
    
	//---constructive function---
    public WCGGGUIWndFriendAppItem( WCGGGUIMonoFriendAppItem _wnd ) : base ( _wnd )
	{
	}
    
	//---public function---
    
	//---protected function---
    protected override void _onWndInitDone ()
    {
        // The base init runs first so the player icon exists before setItem can call
        // setPlayerInfo.
        base._onWndInitDone();
        ALUGUICommon.combineBtnClick(wnd.btnRefuse, _onClickRefuse);
        ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetail);
        ALUGUICommon.combineBtnClick(wnd.btnAgres, _onClickAgree);
    }

    /// <summary>
    /// A null application is ignored, so the row keeps showing its previous data.
    /// </summary>
    public void setItem(WCGFriendApp _data)
    {
        if(_data == null)
        {
            return;
        }
        _m_faFriendApp = _data;
        setPlayerInfo(_data);
    }

    protected void _onClickRefuse(GameObject _go)
    {
        // Each event fires only when the grid has subscribed to it.
        if(clickRefuse != null)
        {
            clickRefuse(this);
        }
    }

    protected void _onClickDetail(GameObject _go)
    {
        if(clickDetail != null)
        {
            clickDetail(this);
        }
    }
    
    protected void _onClickAgree(GameObject _go)
    {
        if(clickAgree != null)
        {
            clickAgree(this);
        }
    }

	//---private function---
}
