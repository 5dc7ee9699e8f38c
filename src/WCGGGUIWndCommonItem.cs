/*
 * Renders one item or hero as a card, using two parallel widget sets: an item set and a hero set,
 * each with a texture icon, a sprite icon and a quality frame. setItem fills whichever set matches
 * the data and hides the other. Wrappers exist only for mono fields that are present. Reset frees
 * their textures but keeps them reusable, while discard destroys them. The card can also play
 * animator triggers, and trunItem fires a "change" animation and runs a callback after the
 * animation time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

#region WCGMonoCommonItem


public class WCGGGUIWndCommonItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonItem>
{
	/// <summary>
	/// Preferred when the item's texture index has a non-zero mainId; otherwise the sprite icon
	/// below is used.
	/// </summary>
	private WCGGuiWndTexture _m_wTexIconWnd;
	private WCGGuiWndSprite _m_wIconWnd;
	private WCGGuiWndSprite _m_wQualityWnd;
	private WCGGuiWndTexture _m_wHeroTexIconWnd;
	private WCGGuiWndSprite _m_wHeroIconWnd;
	private WCGGuiWndSprite _m_wHeroQualityWnd;
	/// <summary>
	/// The last data given to setItem, exposed through itemData.
	/// </summary>
	private ItemData _m_idItemData;

	public WCGGGUIWndCommonItem(WCGGGUIMonoCommonItem _wnd) : base(_wnd)
	{

	}

	public ItemData itemData
	{ get { return _m_idItemData; } }

	//---------------------------------------------
	// 孩子类需要实现的函数
    //---------------------------------------------
	// 显示窗口会已被调用
	protected override void _onShowWnd()
	{}

	// 生层窗口被隐藏的时候调用
    protected override void _onHideWnd()
	{}
	
	// 当重响应对话框返回后会被调用
	protected override void _onReset()
	{
		// Only textures are freed here, so the same wrappers can show new data after a reset.
		if(null != _m_wTexIconWnd){
			_m_wTexIconWnd.discardTexture();
		}
		if(null != _m_wIconWnd){
			_m_wIconWnd.discardTexture();
		}
		if(null != _m_wQualityWnd){
			_m_wQualityWnd.discardTexture();
		}
		if(null != _m_wHeroTexIconWnd){
			_m_wHeroTexIconWnd.discardTexture();
		}
		if(null != _m_wHeroIconWnd){
			_m_wHeroIconWnd.discardTexture();
		}
		if(null != _m_wHeroQualityWnd){
			_m_wHeroQualityWnd.discardTexture();
		}
	}

	// 释放会调用
	protected override void _onDiscard()
	{
		if(null != _m_wTexIconWnd){
			_m_wTexIconWnd.discard();
		}
		_m_wTexIconWnd = null;
		if(null != _m_wIconWnd){
			_m_wIconWnd.discard();
		}
		_m_wIconWnd = null;
		if(null != _m_wQualityWnd){
			_m_wQualityWnd.discard();
		}
		_m_wQualityWnd = null;
		if(null != _m_wHeroTexIconWnd){
			_m_wHeroTexIconWnd.discard();
		}
		_m_wHeroTexIconWnd = null;
		if(null != _m_wHeroIconWnd){
			_m_wHeroIconWnd.discard();
		}
		_m_wHeroIconWnd = null;
		if(null != _m_wHeroQualityWnd){
			_m_wHeroQualityWnd.discard();
		}
		_m_wHeroQualityWnd = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }

		// Each wrapper is optional; setItem null-checks them before use.
		if(null != wnd.texIcon){
			_m_wTexIconWnd = new WCGGuiWndTexture(wnd.texIcon);
		}
		if(null != wnd.icon){
			_m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
		}
		if(null != wnd.quality){
			_m_wQualityWnd = new WCGGuiWndSprite(wnd.quality);
		}
		if(null != wnd.texHeroIcon){
			_m_wHeroTexIconWnd = new WCGGuiWndTexture(wnd.texHeroIcon);
		}
		if(null != wnd.heroIcon){
			_m_wHeroIconWnd = new WCGGuiWndSprite(wnd.heroIcon);
		}
		if(null != wnd.heroQuality){
			_m_wHeroQualityWnd = new WCGGuiWndSprite(wnd.heroQuality);
		}
	}

	public void setItem(ItemData _data, bool _withPrefix = false)
	{
		if(null == _data){
			return;
		}
		_m_idItemData = _data;
		// Assumes wnd is non-null.
		ALUGUICommon.setLabelTxt(wnd.txtName, _data.getItemName());

		if(_data.isHero()){
			ALUGUICommon.setGameObjEnable(wnd.itemGo, false);
			ALUGUICommon.setGameObjEnable(wnd.heroGo, true);

			if(_withPrefix){
				// With the prefix, the count goes through the translated "#*XNum" format instead
				// of being written as a plain number.
				_setHeroNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getCount()));
			}else{
				_setHeroNum(_data.getCount());
			}

			WCGGTextureIndex _texIndex = _data.getTexIcon();
			// The texture icon needs a texture index, a non-zero mainId and a wrapper. Failing any
			// of these falls back to the sprite icon.
			if(null != _texIndex && 0 != _texIndex.mainId && null != _m_wHeroTexIconWnd){
				_m_wHeroTexIconWnd.setTexture(_data.getTexIcon());
			}else{
				if(null != _m_wHeroIconWnd){
					_m_wHeroIconWnd.setTexture(_data.getIcon());
				}
			}
			if(null != _m_wHeroQualityWnd){
				_m_wHeroQualityWnd.setTexture(_data.getQualityIcon());
			}
			// The chip marker appears only for chip items.
			ALUGUICommon.setGameObjEnable(wnd.goHeroChip, _data.isChip());
		}else{
			ALUGUICommon.setGameObjEnable(wnd.itemGo, true);
			ALUGUICommon.setGameObjEnable(wnd.heroGo, false);

			if(_withPrefix){
				_setItemNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getCount()));
			}else{
				_setItemNum(_data.getCount());
			}
			WCGGTextureIndex _texIndex = _data.getTexIcon();
			if(null != _texIndex && 0 != _texIndex.mainId && null != _m_wTexIconWnd){
				_m_wTexIconWnd.setTexture(_data.getTexIcon());
			}else{
				if(null != _m_wIconWnd){
					_m_wIconWnd.setTexture(_data.getIcon());
				}
			}
			if(null != _m_wQualityWnd){
				_m_wQualityWnd.setTexture(_data.getQualityIcon());
			}
			ALUGUICommon.setGameObjEnable(wnd.goChip, _data.isChip());
		}
	}

	/// <summary>
	/// Public overloads only write txtNum; the hero count label is set solely through setItem.
	/// </summary>
	public void setItemNum(int count)
	{
		_setItemNum(count);
	}

	public void setItemNum(long count)
	{
		_setItemNum(count);
	}

	private void _setItemNum(int _count)
	{
		ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
	}
	private void _setItemNum(long _count)
	{
		ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
	}
	private void _setItemNum(string _count)
	{
		ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
	}

	private void _setHeroNum(long _count)
	{
		ALUGUICommon.setLabelTxt(wnd.txtHeroNum, _count);
	}
	private void _setHeroNum(string _count)
	{
		ALUGUICommon.setLabelTxt(wnd.txtHeroNum, _count);
	}

	/// <summary>
	/// Fires the "change" trigger, then runs _doneDelegate once after wnd.animTime through the mono
	/// task manager. A null delegate only plays the animation.
	/// </summary>
	public void trunItem(Action _doneDelegate)
	{
		_onItemTurn();
		if(null != _doneDelegate){
			ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate), wnd.animTime);
		}
	}

	//----------------------------
	private void _onItemTurn()
	{
		_setTriggerEvent("change");
	}

	public void _setTriggerEvent(string _eventStr)
	{
		if(null == wnd || null == wnd.anim)
		{ return; }
		wnd.anim.SetTrigger(_eventStr);
	}

	public void _resetTriggerEvent(string _eventStr)
	{
		if(null == wnd || null == wnd.anim)
		{ return; }
		// Clears a trigger that has been set but not yet consumed, so it will not fire on a later
		// transition.
		wnd.anim.ResetTrigger(_eventStr);
	}

	/// <summary>
	/// Does nothing when there is no animator or the clip name is null or empty.
	/// </summary>
	public void playerAnimation(string _animName)
	{
		if(null == wnd || null == wnd.anim || string.IsNullOrEmpty(_animName))
		{ return; }
		wnd.anim.Play(_animName);
	}
}
#endregion
