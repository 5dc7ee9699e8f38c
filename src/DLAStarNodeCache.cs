/*
 * Pools DLAStarNode objects for the search through the base cache controller, resetting each node
 * when it is discarded or reused.
 */
using GarvaFen;
 
public class DLAStarNodeCache : _AALUnsafeCacheController<DLAStarNode, DLAStarNode>
{
	public DLAStarNodeCache()
		:base(10, 10000)
	{
		init(new DLAStarNode());
	}

	override protected string _warningTxt
	{
		get
		{
			return "DLAStarNodeCache";
		}
	}

	/// <summary>
	/// The template is ignored, and every new item is a fresh node.
	/// </summary>
	override protected DLAStarNode _createItem(DLAStarNode _template)
	{
		return new DLAStarNode();
	}

	override protected void _discardItem(DLAStarNode _item)
	{
		_item.reset();
	}

	override protected void _onInit(DLAStarNode _template)
	{
		
	}

	override protected void _resetItem(DLAStarNode _item)
	{
		_item.reset();
	}
}
