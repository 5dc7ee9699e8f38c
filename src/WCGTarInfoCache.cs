/*
 * A pool of reusable lists of AI target infos built on the cache controller base. Each new item is
 * a fresh empty list that ignores the template, and a list is cleared both when it is reset for
 * reuse and when it is discarded.
 */
using GarvaFen;
using System.Collections.Generic;

public class WCGTarInfoCache : _AALUnsafeCacheController<List<_AWCGAIBasicTarInfo>, List<_AWCGAIBasicTarInfo>>
{
	public WCGTarInfoCache() : base(1, 20)
	{
		init(new List<_AWCGAIBasicTarInfo>());
	}

	protected override List<_AWCGAIBasicTarInfo> _createItem(List<_AWCGAIBasicTarInfo> _template)
	{
		List<_AWCGAIBasicTarInfo> _ret = new List<_AWCGAIBasicTarInfo>();
		return _ret;
	}


	protected override System.String _warningTxt
	{
		get { return "WCGTarInfoCache"; }
	}

	protected override void _discardItem(List<_AWCGAIBasicTarInfo> _item)
	{
		_item.Clear();
	}

	protected override void _onInit(List<_AWCGAIBasicTarInfo> _template)
	{
	}

	protected override void _resetItem(List<_AWCGAIBasicTarInfo> _item)
	{
		_item.Clear();
	}
}
