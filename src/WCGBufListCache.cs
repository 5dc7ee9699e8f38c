/*
 * A pool of reusable BuffObj lists built on the cache controller base. New items are empty lists
 * regardless of the template, and a list is cleared both when it is reset for reuse and when it is
 * discarded.
 */
using GarvaFen;
using System.Collections.Generic;

public class WCGBufListCache : _AALUnsafeCacheController<List<BuffObj>, List<BuffObj>>
{
	public WCGBufListCache()
		: base(1, 20)
	{
		init(new List<BuffObj>());
	}

	protected override List<BuffObj> _createItem(List<BuffObj> _template)
	{
		List<BuffObj> _ret = new List<BuffObj>();
		return _ret;
	}

	protected override System.String _warningTxt
	{
		get { return "WCGIdListCache"; }
	}

	protected override void _discardItem(List<BuffObj> _item)
	{
		_item.Clear();
	}

	protected override void _onInit(List<BuffObj> _template)
	{
	}

	protected override void _resetItem(List<BuffObj> _item)
	{
		_item.Clear();
	}
}
