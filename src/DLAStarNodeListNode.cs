/// <summary>
/// A link of DLAStar's open list, kept sorted by f (DLAStarNodeListInfo holds the ends).
/// </summary>
public class DLAStarNodeListNode
{
	private DLAStarNodeListInfo _m_liList;
	private DLAStarNode _m_nNodeValue;
	private DLAStarNodeListNode _m_lnPreNode;
	private DLAStarNodeListNode _m_lnNextNode;

	protected DLAStarNodeListNode(DLAStarNodeListInfo _list, DLAStarNode _value)
	{
		_m_liList = _list;
		_m_nNodeValue = _value;
	}

	public DLAStarNode nodeValue { get { return _m_nNodeValue; } }
	public DLAStarNodeListNode preNode { get { return _m_lnPreNode; } }
	public DLAStarNodeListNode nextNode { get { return _m_lnNextNode; } }

	/// <summary>
	/// Inserts the node right after this link.
	/// </summary>
	public void addNext(DLAStarNode _node)
	{
		DLAStarNodeListNode newNode = new DLAStarNodeListNode(_m_liList, _node);
		newNode._m_lnPreNode = this;
		newNode._m_lnNextNode = _m_lnNextNode;
		if (null != _m_lnNextNode)
		{
			_m_lnNextNode._m_lnPreNode = newNode;
		}
		else
		{
			_m_liList._m_lnLastNode = newNode;
		}
		_m_lnNextNode = newNode;
	}

	protected void _remove()
	{
		if (null != _m_lnPreNode)
		{
			_m_lnPreNode._m_lnNextNode = _m_lnNextNode;
		}
		else
		{
			_m_liList._m_lnFirstNode = _m_lnNextNode;
		}
		if (null != _m_lnNextNode)
		{
			_m_lnNextNode._m_lnPreNode = _m_lnPreNode;
		}
		else
		{
			_m_liList._m_lnLastNode = _m_lnPreNode;
		}
		_m_lnPreNode = null;
		_m_lnNextNode = null;
	}

	public class DLAStarNodeListInfo
	{
		internal DLAStarNodeListNode _m_lnFirstNode;
		internal DLAStarNodeListNode _m_lnLastNode;

		public DLAStarNodeListNode firstNode { get { return _m_lnFirstNode; } }
		public DLAStarNodeListNode lastNode { get { return _m_lnLastNode; } }
		public bool isEmpty { get { return null == _m_lnFirstNode; } }

		public void clear()
		{
			_m_lnFirstNode = null;
			_m_lnLastNode = null;
		}

		public void addFirst(DLAStarNode _node)
		{
			DLAStarNodeListNode newNode = new DLAStarNodeListNode(this, _node);
			newNode._m_lnNextNode = _m_lnFirstNode;
			if (null != _m_lnFirstNode)
			{
				_m_lnFirstNode._m_lnPreNode = newNode;
			}
			else
			{
				_m_lnLastNode = newNode;
			}
			_m_lnFirstNode = newNode;
		}

		/// <summary>
		/// Takes the lowest-f node out of the list and marks it dealt with.
		/// </summary>
		public DLAStarNode popFirst()
		{
			if (isEmpty)
			{
				return null;
			}
			DLAStarNodeListNode first = _m_lnFirstNode;
			first._remove();
			first.nodeValue.setDealed();
			return first.nodeValue;
		}

		/// <summary>
		/// Moves a queued node whose f fell to its new place; false when the node is not queued.
		/// </summary>
		public bool reSortNode(DLAStarNode _node)
		{
			DLAStarNodeListNode cur = _m_lnFirstNode;
			while (null != cur && cur.nodeValue != _node)
			{
				cur = cur.nextNode;
			}
			if (null == cur)
			{
				return false;
			}
			DLAStarNodeListNode pre = cur.preNode;
			cur._remove();
			while (null != pre)
			{
				if (pre.nodeValue.f <= _node.f)
				{
					pre.addNext(_node);
					return true;
				}
				pre = pre.preNode;
			}
			addFirst(_node);
			return true;
		}
	}
}
