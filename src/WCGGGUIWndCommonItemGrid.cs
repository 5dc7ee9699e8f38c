/*
 * A grid of item cards with two filling modes. setItemList fills cells immediately, reusing
 * existing cells and trimming extras. showItemList queues items for a WCGMonoShowGetItemTask,
 * which reveals them one at a time through addItemShow. A serial counter cancels stale reveals:
 * showing the window and each showItemList call increment it, and a task stops once its captured
 * number no longer matches. addItemShow handles card items, plain items and items that turn into
 * another item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndCommonItemGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonItem, WCGGGUIMonoCommonItemGrid, WCGGGUIWndCommonItem>
{
	/// <summary>
	/// Cells kept across setItemList calls and added by reveals; reset and discard empty it.
	/// </summary>
	public List<WCGGGUIWndCommonItem> _m_lItemGroupList;

	private List<WCGItemShowInfo> _m_lItemShowInfoList;

	/// <summary>
	/// Generation number compared by running reveal tasks to detect that they have been superseded.
	/// </summary>
	private long _m_lSerialize;

	private WCGItemShowInfo tempItemShowInfo;

	public WCGGGUIWndCommonItemGrid(WCGGGUIMonoCommonItemGrid _containerMono) : base(_containerMono)
	{

	}

	public long serialize
	{ get { return _m_lSerialize; } }

	#region 孩子类需要实现的函数
	// 生成child代理
	protected override WCGGGUIWndCommonItem _createItemWnd(WCGGGUIMonoCommonItem _itemMono)
	{
		return new WCGGGUIWndCommonItem(_itemMono);
	}

	// 显示窗口会已被调用
	protected override void _onShowWnd()
	{
		// Re-showing the window invalidates any reveal still running.
		_m_lSerialize ++;
	}

	// 生层窗口被隐藏的时候调用
    protected override void _onHideWnd()
	{}
	
	// 当重响应对话框返回后会被调用
	protected override void _onReset()
	{
		_m_lSerialize = 0;
		if(null != _m_lItemShowInfoList){
			_m_lItemShowInfoList.Clear();
		}
		if(null != _m_lItemGroupList){
			_m_lItemGroupList.Clear();
		}
	}

	// 释放会调用
	protected override void _onDiscard()
	{
		_m_lSerialize = 0;
		if(null != _m_lItemShowInfoList){
			_m_lItemShowInfoList.Clear();
		}
		if(null != _m_lItemGroupList){
			_m_lItemGroupList.Clear();
		}
		_m_lItemGroupList = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }
		_m_lItemGroupList = new List<WCGGGUIWndCommonItem>();
		_m_lSerialize = 0;
	}
	#endregion

	public void showItemList(params WCGItemShowInfo[] _itemDataList)
	{
		_m_lSerialize ++;

		ALMonoTaskMgr.instance.addMonoTask(
				new WCGMonoShowGetItemTask(this,
					_m_lSerialize, new List<WCGItemShowInfo>(_itemDataList), () => null == wnd || !isShow)
				);
	}

	public void showItemList(params ItemData[] _itemDataList)
	{
		// A null callback routes to the array-plus-Action overload.
		showItemList(_itemDataList, null);
	}

	/// <summary>
	/// _onShowDone runs once every item has been added.
	/// </summary>
	public void showItemList(ItemData[] _itemDataList, Action _onShowDone)
	{
		_m_lSerialize ++;
		// The same list object is kept in the field and consumed by the task.
		_m_lItemShowInfoList = new List<WCGItemShowInfo>();
		for(int i = 0; i < _itemDataList.Length; i ++)
		{
			_m_lItemShowInfoList.Add(new WCGItemShowInfo(_itemDataList[i], null));
		}

		ALMonoTaskMgr.instance.addMonoTask(
				new WCGMonoShowGetItemTask(this,
					_m_lSerialize, _m_lItemShowInfoList, () => null == wnd || !isShow, _onShowDone)
				);
	}

	public void setItemList(bool _prefix, params ItemData[] _itemDataList){
		if(null == _itemDataList){
			return;
		}
		ItemData _curItem = null;
		WCGGGUIWndCommonItem _curItemWnd = null;
		int _maxItemNum = 0;
		for(int i = 0; i < _itemDataList.Length; i ++)
		{
			_curItem = _itemDataList[i];
			if(null == _curItem){
				continue;
			}

			// _maxItemNum counts filled cells: existing cells are reused in order and new ones are
			// added past the end. Null entries are skipped without using a cell.
			if(_maxItemNum >= _m_lItemGroupList.Count){
				_curItemWnd = addItemWnd();
				if(null == _curItemWnd){
					continue;
				}
				_m_lItemGroupList.Add(_curItemWnd);
			}else{
				_curItemWnd = _m_lItemGroupList[_maxItemNum];
			}
			_curItemWnd.setItem(_curItem, _prefix);
			_maxItemNum ++;
		}

		// Removes surplus cells from the end. With 5 cells and 3 non-null items, indices 4 and 3
		// are removed, leaving 3.
		for(int i = _m_lItemGroupList.Count; i > _maxItemNum; i --){
			removeItemWnd(_m_lItemGroupList[i - 1]);
			_m_lItemGroupList.RemoveAt(i - 1);
		}
	}

	public void addItemShow(WCGItemShowInfo _itemShowInfo){
		WCGGGUIWndCommonItem _newItem = addItemWnd();
		if(null == _newItem){
			Debug.LogError("add item to wnd error!item name: " + _itemShowInfo.item.getItemName());
			// Marked done even on failure so the reveal task can continue to the next item.
			_itemShowInfo.setShowDone();
			return;
		}
		_newItem.getGameObj().transform.SetAsLastSibling();
		_newItem.setItem(_itemShowInfo.item, true);

		// A card opens the unlock scene with its subId and the target count (0 without toItem).
		// The scene's callback marks it done, and the card is not added to _m_lItemGroupList.
		if(_itemShowInfo.item.getItemType() == EWCGItemType.CARD){
			int count = _itemShowInfo.toItem != null ? (int)_itemShowInfo.toItem.getCount() : 0;
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardUnlock>.instance.EnterScene(_itemShowInfo.item.subId, count, _itemShowInfo.setShowDone);
		}
		else if(_itemShowInfo.toItem == null){
			_m_lItemGroupList.Add(_newItem);
			_itemShowInfo.setShowDone();
		}else{
			// A turning item animates first. After the animation time its cell is replaced by a
			// fresh cell showing toItem, and it is marked done only if that cell was created.
			_newItem.trunItem(()=>{
				removeItemWnd(_newItem);
				_newItem = addItemWnd();
				if(null != _newItem){
					_newItem.getGameObj().transform.SetAsLastSibling();
					_newItem.setItem(_itemShowInfo.toItem, true);
					_m_lItemGroupList.Add(_newItem);
					_itemShowInfo.setShowDone();
				}
			});
		}
	}

	public class WCGMonoShowGetItemTask: _IALBaseMonoTask
	{
		private List<WCGItemShowInfo> itemDataList = new List<WCGItemShowInfo>();
		private WCGGGUIWndCommonItemGrid itemGridWnd;
		private Func<bool> chuckStopFun;
		private bool isFirst = true;
		private long serialize;
		private float startTime;
		private WCGItemShowInfo nowShowItem;
		private Action doneAction;
		public WCGMonoShowGetItemTask(WCGGGUIWndCommonItemGrid _itemGridWnd, long _serialize, List<WCGItemShowInfo> _dataList, Func<bool> _chuckStopFun, Action _doneAction = null)
		{
			doneAction = _doneAction;
			itemDataList = _dataList;
			itemGridWnd = _itemGridWnd;
			startTime = Time.realtimeSinceStartup;
			chuckStopFun = _chuckStopFun;
			serialize = _serialize;
		}

		/// <summary>
		/// Runs every frame until it returns without rescheduling: on stop, on a stale serial, or
		/// once the queue is empty, which calls doneAction without waiting for the last item's
		/// isShowDone. The first item shows at once, and each later item waits for the previous one
		/// to be done and for more than 0.5 s to pass. With A and B, A shows on the first frame, B
		/// shows once A is done and 0.5 s have passed, and the next frame finds the queue empty.
		/// </summary>
		public void deal()
		{			
			if(chuckStopFun())
			{
				return;
			}
			if(serialize != itemGridWnd.serialize)
			{
				return;
			}
			if(itemDataList.Count <= 0)
			{
				if(null != doneAction)
				{
					doneAction();
				}
				return;
			}
			if(isFirst)
			{
				isFirst = false;
				nowShowItem = itemDataList[0];
				itemDataList.RemoveAt(0);
				itemGridWnd.addItemShow(nowShowItem);			
				startTime = Time.realtimeSinceStartup;					

			}else if(null != nowShowItem && nowShowItem.isShowDone && Time.realtimeSinceStartup - startTime > 0.5f){
				nowShowItem = itemDataList[0];
				itemDataList.RemoveAt(0);
				itemGridWnd.addItemShow(nowShowItem);
				startTime = Time.realtimeSinceStartup;
			}
			// Queues itself again for the next frame.
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}

	}



};
