/*
 * Pools DLAStarRes objects through the base cache controller. New items are built fresh and ignore
 * the template, and reset is called on each item when it is reset or discarded.
 */
using GarvaFen;

public class DLAStarResCache : _AALUnsafeCacheController<DLAStarRes, DLAStarRes>
{
	public DLAStarResCache()
		:base(10, 1000)
	{
		init(new DLAStarRes());
	}

	override protected string _warningTxt
	{
		get
		{
			return "DLAStarResCache";
		}
	}

	override protected DLAStarRes _createItem(DLAStarRes _template)
	{
		return new DLAStarRes();
	}

	override protected void _discardItem(DLAStarRes _item)
	{
		_item.reset();
	}

	override protected void _onInit(DLAStarRes _template)
	{
		
	}

	override protected void _resetItem(DLAStarRes _item)
	{
		_item.reset();
	}
}
