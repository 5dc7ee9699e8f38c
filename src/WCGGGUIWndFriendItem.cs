/*
 * Shared base for the friend, application and recommendation rows, plus the friend row itself. The
 * base owns an optional player icon sub-window, which it resets and discards along with the row.
 * It fills that icon from any _IFriendData and can play a delete animation before running a
 * callback. WCGGGUIWndFriendItem adds the friend's state text and raises delete and detail events
 * for its grid.
 */
using System;
using GarvaFen;
using UnityEngine;

public class _ATWCGGGUIWndFriendItem<T> : _ATALBasicUISubWnd<T> where T : WCGGGUIMonoFriendBaseItem
{
	//---------------------------------------------------variable--------------------------------------------------

	//---var---
    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;

	//--------------------------------------------------function---------------------------------------------------

	//---contructive function---
	public _ATWCGGGUIWndFriendItem ( T _wnd ) : base ( _wnd )
	{
	}

	//---public function---

	//---protected function---
	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
	{
	}
	
	protected override void _onReset ()
	{
        if(_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
	}
	
	protected override void _onDiscard ()
	{
        if(_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        // Cleared after discard, so a later setPlayerInfo skips the discarded icon.
        _m_wPlayerIcon = null;
	}

    protected override void _onWndInitDone ()
    {
		if(null == wnd)
		{
			return;
		}

        // The icon is optional; without monoPlayerIcon, setPlayerInfo does nothing.
        if(null != wnd.monoPlayerIcon)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
	}

    /// <summary>
    /// _data is not checked for null here; every setItem caller returns early on null before
    /// reaching this call.
    /// </summary>
    public void setPlayerInfo(_IFriendData _data)
    {
        if(_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.setPlayerIcon(_data.getIcon(), _data.getName(), _data.getUID().ToString());
        }

    }

    /// <summary>
    /// When an animation exists, the callback runs after wnd.animTime through a scheduled task;
    /// otherwise it runs at once. Callers can therefore put the row removal in it either way.
    /// </summary>
    public void playerDelectAnim(Action _doneDelegate)
    {
        if(wnd.anim != null)
        {
            wnd.anim.Play();
            if(_doneDelegate != null)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate), wnd.animTime);
            }
        }
        else if(_doneDelegate != null)
        {
            _doneDelegate();
        }
    }

	//---private function---
}

public class WCGGGUIWndFriendItem : _ATWCGGGUIWndFriendItem<WCGGGUIMonoFriendItem>
{
    //---------------------------------------------------variable--------------------------------------------------
    
    //---var---
    private WCGFriendInfo _m_fiFriendInfo;

    public Action<WCGGGUIWndFriendItem> clickDelect;

    public Action<WCGGGUIWndFriendItem> clickDetail;
    
    //------------------------------------value--------------------------------
    
    public WCGFriendInfo friendData{get{return _m_fiFriendInfo;}}
    
	//--------------------------------------------------function---------------------------------------------------
    
	//---constructive function---
    public WCGGGUIWndFriendItem( WCGGGUIMonoFriendItem _wnd ) : base ( _wnd )
	{
	}
    
	//---public function---
    
	//---protected function---
    protected override void _onWndInitDone ()
    {
        // The base init runs first and creates the player icon that setItem uses.
        base._onWndInitDone();
        ALUGUICommon.combineBtnClick(wnd.btnDelect, _onClickDelect);
        ALUGUICommon.combineBtnClick(wnd.btnDetial, _onClickDetail);
    }

    public void setItem(WCGFriendInfo _data)
    {
        if(_data == null)
        {
            return;
        }

        _m_fiFriendInfo = _data;
        setPlayerInfo(_data);
        // Only the friend row shows a state text, on top of the shared player info.
        ALUGUICommon.setLabelTxt(wnd.txtPlayerState, _data.getStateMsg());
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
    
	//---private function---
}
