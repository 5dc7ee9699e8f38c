/*
 * Manages a container window's list of item sub-windows. Each item is cloned from a template mono,
 * wrapped by the subclass's _createItemWnd, parented under the container mono's itemContainer and
 * shown. Every add, remove or clear queues a next-frame grid refresh task. resetWnd and _discard
 * both hide the window and clear all items before calling the subclass hooks, and _discard also
 * releases the container mono. The move helpers set the ScrollRect's normalized positions.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

namespace GarvaFen
{
	/// <summary>
	/// The wnd basic custom container wnd.
	///  T_ITEM_MONO 单个容器元素的Mono模板 - need _AALBasicUIWndMono (非容器元素不能参与容器元素模板制作，否则发生错误)
	///  T_CONTAINER_MONO 容器内部的Mono模板 - need _TALUGUIMonoCustomContainerWnd
	///  T_ITEM_WND 单个容器元素的UIWnd模板 - 非容器模板
	/// </summary>
	public abstract class _ATALUGUIWndBasicCustomContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : _ATALBasicUIWnd<_T_CONTAINER_MONO>
	where _T_ITEM_MONO : _AALBasicUIWndMono
	where _T_CONTAINER_MONO : _TALUGUIMonoCustomContainerWnd
	where _T_ITEM_WND : _ATALBasicUISubWnd<_T_ITEM_MONO>
	{
		/// <summary>
		/// Live item windows in the order they were added; lookups and bulk refreshes walk this
		/// order.
		/// </summary>
		private List<_T_ITEM_WND> _m_lItemWndList;

		/// <summary>
		/// 刷新网格的时间戳.
		/// </summary>
		private float _m_fRefreshGridTimeTag;

		#region Inner Implement

		protected _ATALUGUIWndBasicCustomContainer(EALUIWndLayer _layer) : base(_layer)
		{
			_m_lItemWndList = new List<_T_ITEM_WND>();
			// Zero lets the first _refreshGrid call pass its time throttle.
			_m_fRefreshGridTimeTag = 0;
		}

		public override void resetWnd()
		{
			hideWnd();
			// Items are cleared before _onReset runs, so the subclass hook sees an empty list.
			clearAll();

			_onReset();
		}

		protected override void _discard()
		{
			hideWnd();
			clearAll();

			_onDiscard();

			if(null != _m_monoWnd)
			{
				ALCommon.releaseGameObj(_m_monoWnd);
			}

			// Clearing the reference makes later wnd-guarded calls such as _refreshGrid return
			// early.
			_m_monoWnd = null;
		}

		#endregion

		#region Actions

		/// <summary>
		/// 根据条件获取第一个符合要求的节点.
		/// </summary>
		/// <param name="_func">判定方法，参数：单个节点UI.</param>
		public _T_ITEM_WND getFirstItemWnd(System.Func<_T_ITEM_WND, bool> _func)
		{
			if (null == _func)
			{
				return null;
			}

			_T_ITEM_WND t = null;
			// Returns the earliest-added match, skipping null entries.
			for (int i = 0; i < _m_lItemWndList.Count; ++i)
			{
				t = _m_lItemWndList[i];
				if (null == t)
				{
					continue;
				}

				if (_func(t))
				{
					return t;
				}
			}

			return null;
		}

		/// <summary>
		/// 添加一个节点.
		/// </summary>
		public _T_ITEM_WND addItemWnd(_T_ITEM_MONO _templateWndMono)
		{
			// Nothing is instantiated when the container mono, its itemContainer or the template
			// is missing.
			if (null == wnd || null == wnd.itemContainer || null == _templateWndMono)
			{
				return null;
			}

			// 实例化一个节点
			_T_ITEM_MONO c = _instantiateItemMono(_templateWndMono);
			_T_ITEM_WND w = _createItemWnd(c);

			// 如果新建失败就立即释放
			if(null == w)
			{
				// The clone is released here so a failed wrap leaves no stray object behind.
				_releaseItemMono(c);
				return null;
			}

			// 调整节点的父物体
			w.wnd.transform.SetParent(wnd.itemContainer.transform);

			// 修正父子节点的位置
			w.wnd.transform.localPosition = Vector3.zero;
			// SetParent keeps world placement by default, so the local position and scale are
			// reset to sit the item at the container origin.
			w.wnd.transform.localScale = Vector3.one;

			// 显示单个节点
			w.showWnd();

			// 添加到列表
			_m_lItemWndList.Add(w);

			// 刷新网格
			_refreshGrid();

			return w;
		}

		/// <summary>
		/// 移除一个item.
		/// </summary>
		/// <param name="_itemWnd">_item wnd.</param>
		public void removeItemWnd(_T_ITEM_WND _itemWnd)
		{
			_T_ITEM_WND w = null;
			// Only the first matching entry is removed, because the loop stops there.
			for(int i = 0; i < _m_lItemWndList.Count; ++i)
			{
				w = _m_lItemWndList[i];
				if(null == w)
				{
					continue;
				}

				if(w == _itemWnd)
				{
					_m_lItemWndList.RemoveAt(i);
					break;
				}
			}

			// After the loop, w holds the last entry checked, so a mismatch here means the item
			// was not in the list and nothing is released.
			if(null == w || _itemWnd != w)
			{
				return;
			}

			// The mono reference is taken before the discard so it can still be released at the
			// end.
			_T_ITEM_MONO tReleaseMono = w.wnd;

			// The item is detached from the container before the discard and the layout refresh.
			w.wnd.transform.SetParent(null);

			_discardItem(w);
			_refreshGrid();
			
			_releaseItemMono(tReleaseMono);
		}

		/// <summary>
		/// 刷新所有的节点.
		/// </summary>
		/// <param name="_refreshAction">刷新的方法.</param>
		public void refreshAllItem(System.Action<_T_ITEM_WND> _refreshAction)
		{
			if (null == _refreshAction)
			{
				return;
			}

			// Null entries are passed to the action as they are. The action must not add or remove
			// items, because changing a List during foreach throws.
			foreach (_T_ITEM_WND w in _m_lItemWndList)
			{
				_refreshAction(w);
			}
		}
		
		/// <summary>
		/// 移除并销毁所有的item.
		/// </summary>
		public void clearAll()
		{
			foreach(_T_ITEM_WND w in _m_lItemWndList)
			{
				if(null != w.wnd && null != w.wnd)
				{
					w.wnd.transform.SetParent(null);
				}

				_discardItem(w);
				_releaseItemMono(w.wnd);
			}

			// The list is emptied only after the loop, since clearing it while enumerating would
			// throw.
			_m_lItemWndList.Clear();
			_refreshGrid();
		}

		/// <summary>
		/// 移动到左边.
		/// </summary>
		public void moveToLeft()
		{
			// In a ScrollRect, horizontal 0 is the left edge and 1 the right edge; vertical 1 is
			// the top and 0 the bottom.
			wnd.scrollRect.horizontalNormalizedPosition = 0.0f;
		}

		/// <summary>
		/// 移动到右边.
		/// </summary>
		public void moveToRight()
		{
			wnd.scrollRect.horizontalNormalizedPosition = 1.0f;
		}

		/// <summary>
		/// 滚动到顶部.
		/// </summary>
		public void moveToTop()
		{
			wnd.scrollRect.verticalNormalizedPosition = 1.0f;
		}
		public void moveToBottom()
		{
			wnd.scrollRect.verticalNormalizedPosition = 0.0f;
		}

		public void moveToHorizontalRate(float _rate)
		{
			// The rate is inverted: rate 0 gives position 1 (right), and rate 0.25 gives 0.75.
			wnd.scrollRect.horizontalNormalizedPosition = 1.0f - _rate;
		}

		public void moveToVerticalRate(float _rate)
		{
			// Rate 0 scrolls to the top, and rate 1 scrolls to the bottom.
			wnd.scrollRect.verticalNormalizedPosition = 1.0f - _rate;
		}

		#endregion

		#region Interior Actions

		/// <summary>
		/// 刷新网格.
		/// </summary>
		protected void _refreshGrid()
		{
			if(null == wnd)
			{
				return;
			}

			// 刷新限制
			if(_m_fRefreshGridTimeTag >= Time.realtimeSinceStartup)
			{
				return;
			}
			_m_fRefreshGridTimeTag = Time.realtimeSinceStartup;

			if(wnd.itemContainer is VerticalLayoutGroup)
			{
				ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
			}
			else if(wnd.itemContainer is HorizontalLayoutGroup)
			{
				ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
			}
			else if(wnd.itemContainer is GridLayoutGroup)
			{
				GridLayoutGroup.Axis eAxis = (wnd.itemContainer as GridLayoutGroup).startAxis;
				switch(eAxis)
				{
				// A grid that starts along the horizontal axis fills rows first and grows
				// vertically, so the task gets the opposite axis.
				case GridLayoutGroup.Axis.Horizontal:
					ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
					break;
				default:
					ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
					break;
				}
			}
		}

		/// <summary>
		/// Instantiates the item mono.
		/// </summary>
		/// <returns>The item mono.</returns>
		/// <param name="_template">Wnd.</param>
		protected virtual _T_ITEM_MONO _instantiateItemMono(_T_ITEM_MONO _template)
		{
			if(null == _template)
			{
				return null;
			}

			// Cloning the component clones its whole GameObject and returns the matching component
			// on the copy.
			_T_ITEM_MONO c = Object.Instantiate<_T_ITEM_MONO>(_template);

			return c;
		}

		/// <summary>
		/// Releases the item mono.
		/// It mean discard a UIWnd instance.
		/// </summary>
		/// <param name="_mono">Mono.</param>
		protected virtual void _releaseItemMono(_T_ITEM_MONO _mono)
		{
			if(null == _mono)
			{
				return;
			}

			ALCommon.releaseGameObj(_mono);
		}

		/// <summary>
		/// Creates the item wnd.
		/// </summary>
		/// <returns>The item wnd.</returns>
		/// <param name="_itemMono">Item mono.</param>
		protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);

		/// <summary>
		/// Discards the item wnd.
		/// </summary>
		/// <param name="_itemWnd">Item wnd.</param>
		protected virtual void _discardItem(_T_ITEM_WND _itemWnd)
		{
			if(null == _itemWnd)
			{
				return;
			}

			// Subclasses can override this to tear down item state before the mono is released.
			_itemWnd.discard();
		}

		#endregion
	}
}
