/*
 * Client-side state for grow-up progress stages. A GrowUpProgressInfo wraps one stage's config,
 * its reward-fetched flag and one node object per non-null config node. A GrowUpProgressNodeInfo
 * pairs a node config with a counter and a taken flag. New objects start as taken and fetched, so
 * a stage reads as fully complete until SetNodeState or SetNoTouch applies real progress. Node
 * state combines the counter against counter_target_num with the live completion condition from
 * WCGTutorialConditionDeal.
 */
using System.Collections.Generic;

namespace WCGTutorial
{
	/// <summary>
	/// 成长之路事件节点状态
	/// </summary>
	public class GrowUpProgressNodeInfo
	{
		private WCGGrowUpNodeRefObj _m_ref;
		private long _m_lCounter;
		private bool _m_hasTook;

		public GrowUpProgressNodeInfo(WCGGrowUpNodeRefObj _ref)
		{
			_m_ref = _ref;
			_m_lCounter = 0;
			// Starts as taken, so CheckIsChgToComplete stays false until SetState clears the flag.
			_m_hasTook = true;
		}

		/// <summary>
		/// 节点ID
		/// </summary>
		public long Id
		{
			get { return _m_ref == null ? 0 : _m_ref.id; }
		}

		/// <summary>
		/// 配置
		/// </summary>
		public WCGGrowUpNodeRefObj RefObj
		{
			get { return _m_ref; }
		}

		/// <summary>
		/// 是否可从未达成状态变化为达成条件状态
		/// </summary>
		public bool CheckIsChgToComplete()
		{
			if (_m_hasTook)
			{
				return false;
			}
			if (_m_ref == null)
			{
				return false;
			}
			return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_ref.complete_condition) && _m_lCounter >= _m_ref.counter_target_num;
		}

		/// <summary>
		/// 设置状态
		/// </summary>
		public void SetState(long _counter, bool _hasTook)
		{
			_m_lCounter = _counter;
			_m_hasTook = _hasTook;
		}

		/// <summary>
		/// 获取状态
		/// </summary>
		public EWCGTaskState GetState()
		{
			EWCGTaskState state = EWCGTaskState.RECIEVED;
			if (!_m_hasTook)
			{
				state = EWCGTaskState.REACH;
			}
			if (_m_lCounter < _m_ref.counter_target_num || !WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_ref.complete_condition))
			{
				state = EWCGTaskState.UNREACH;
			}
			return state;
		}
	}

	/// <summary>
	/// 成长之路事件进度总状态
	/// </summary>
	public class GrowUpProgressInfo
	{
		private WCGGrowUpProgressRefObj _m_ref;
		private bool _m_isFetched;
		private List<GrowUpProgressNodeInfo> _m_nodeList;

		public GrowUpProgressInfo(WCGGrowUpProgressRefObj _ref)
		{
			_m_ref = _ref;
			_m_isFetched = true;
			_m_nodeList = new List<GrowUpProgressNodeInfo>();
			if (_ref != null && _ref.node_list != null)
			{
				GrowUpProgressNodeInfo item;
				for (int i = 0; i < _ref.node_list.Count; i++)
				{
					if (_ref.node_list[i] == null)
					{
						continue;
					}
					item = new GrowUpProgressNodeInfo(_ref.node_list[i]);
					_m_nodeList.Add(item);
				}
			}
		}

		/// <summary>
		/// 成长等级
		/// </summary>
		public long Level
		{
			get { return _m_ref == null ? 0 : _m_ref.level; }
		}

		/// <summary>
		/// 下一等级
		/// </summary>
		public long NextLevel
		{
			get { return _m_ref == null ? 0 : _m_ref.next_level; }
		}

		/// <summary>
		/// 达成后奖励ID
		/// </summary>
		public long RewardId
		{
			get { return _m_ref == null ? 0 : _m_ref.reward_id; }
		}

		/// <summary>
		/// 是否已领取奖励
		/// </summary>
		public bool IsFetched
		{
			get { return _m_isFetched; }
		}

		/// <summary>
		/// 节点列表
		/// </summary>
		public List<GrowUpProgressNodeInfo> NodeList
		{
			get { return _m_nodeList; }
		}

		/// <summary>
		/// 配置
		/// </summary>
		public WCGGrowUpProgressRefObj RefObj
		{
			get { return _m_ref; }
		}

		/// <summary>
		/// 设置领取状态
		/// </summary>
		public void SetTakeState(bool _fetch)
		{
			_m_isFetched = _fetch;
		}

		/// <summary>
		/// 设置节点目标进度和状态
		/// </summary>
		public void SetNodeState(long _nodeId, long _counter, bool _hasTook)
		{
			if (_m_nodeList == null)
			{
				return;
			}
			for (int i = 0; i < _m_nodeList.Count; i++)
			{
				// Only the first node with the id is updated; an unknown id changes nothing.
				if (_m_nodeList[i] != null && _m_nodeList[i].Id == _nodeId)
				{
					_m_nodeList[i].SetState(_counter, _hasTook);
					break;
				}
			}
		}

		/// <summary>
		/// 全部完成
		/// </summary>
		public void SetAllComplete()
		{
			_m_isFetched = true;
			if (_m_nodeList == null)
			{
				return;
			}
			for (int i = 0; i < _m_nodeList.Count; i++)
			{
				if (_m_nodeList[i] != null)
				{
					// Sets each counter to its target. GetState can still give UNREACH while a
					// node's completion condition is not enabled.
					_m_nodeList[i].SetState(_m_nodeList[i].RefObj.counter_target_num, true);
				}
			}
		}

		/// <summary>
		/// 全部未开始
		/// </summary>
		public void SetNoTouch()
		{
			_m_isFetched = false;
			if (_m_nodeList == null)
			{
				return;
			}
			for (int i = 0; i < _m_nodeList.Count; i++)
			{
				if (_m_nodeList[i] != null)
				{
					_m_nodeList[i].SetState(0, false);
				}
			}
		}

		/// <summary>
		/// 是否全部完成
		/// </summary>
		public bool IsAllComplete()
		{
			if (!_m_isFetched)
			{
				return false;
			}
			if (_m_nodeList == null || _m_nodeList.Count == 0)
			{
				return true;
			}
			for (int i = 0; i < _m_nodeList.Count; i++)
			{
				if (_m_nodeList[i] == null)
				{
					continue;
				}
				if (_m_nodeList[i].GetState() != EWCGTaskState.RECIEVED)
				{
					return false;
				}
			}
			return true;
		}
	}
}
