/// <summary>
/// A cell opened by DLAStar: g counts the steps from the start, h is the squared distance to the
/// goal (DLAStarCommonFun.manhattan), f = g + h orders the open list.
/// </summary>
public class DLAStarNode
{
	private int _m_iMapPosX;
	private int _m_iMapPosZ;
	private short _m_sHeight;
	private DLAStarNode _m_nParentNode;
	private int _m_iG;
	private int _m_iH;
	private bool _m_bDealed;

	public DLAStarNode()
	{
		reset();
	}

	public int mapPosX { get { return _m_iMapPosX; } }
	public int mapPosZ { get { return _m_iMapPosZ; } }
	public short height { get { return _m_sHeight; } }
	public DLAStarNode parentNode { get { return _m_nParentNode; } }
	public int g { get { return _m_iG; } }
	public int h { get { return _m_iH; } }
	public int f { get { return _m_iG + _m_iH; } }
	// 已从待处理列表中取出
	public bool dealed { get { return _m_bDealed; } }
	public int positionTag { get { return DLAStarCommonFun.mergeShortNum(_m_iMapPosX, _m_iMapPosZ); } }

	public void setNodeInfo(int _x, int _z, short _height, DLAStarNode _parentNode, DLMapPos _destination)
	{
		_m_iMapPosX = _x;
		_m_iMapPosZ = _z;
		_m_sHeight = _height;
		_m_nParentNode = _parentNode;
		_m_iG = null == _parentNode ? 0 : _parentNode.g + 1;
		_m_iH = DLAStarCommonFun.manhattan(_x, _z, _destination);
		_m_bDealed = false;
	}

	/// <summary>
	/// Takes the new parent only when it gives a shorter way from the start.
	/// </summary>
	public bool tryChgParentNode(DLAStarNode _newParentNode)
	{
		if (null == _newParentNode || _newParentNode.g + 1 >= _m_iG)
		{
			return false;
		}
		_m_nParentNode = _newParentNode;
		_m_iG = _newParentNode.g + 1;
		return true;
	}

	public void setDealed()
	{
		_m_bDealed = true;
	}

	public void setUndeal()
	{
		_m_bDealed = false;
	}

	public void reset()
	{
		_m_iMapPosX = 0;
		_m_iMapPosZ = 0;
		_m_sHeight = 0;
		_m_nParentNode = null;
		_m_iG = 0;
		_m_iH = 0;
		_m_bDealed = false;
	}
}
