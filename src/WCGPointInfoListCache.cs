/*
 * Pools lists of WCGPointInfo path points. Each list is cleared on reset and on discard, so a
 * borrowed list starts empty, and the points it held are not returned anywhere.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


public class WCGPointInfoListCache : _AALUnsafeCacheController<List<WCGPointInfo>, List<WCGPointInfo>>
{
	public WCGPointInfoListCache() : base(1, 20)
	{
		base.init(new List<WCGPointInfo>());
	}

	protected override List<WCGPointInfo> _createItem(List<WCGPointInfo> _template)
	{
		return new List<WCGPointInfo>();
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGPointInfoListCache";
		}
	}

	protected override void _discardItem(List<WCGPointInfo> _item)
	{
		_item.Clear();
	}

	protected override void _onInit(List<WCGPointInfo> _template)
	{
	}

	protected override void _resetItem(List<WCGPointInfo> _item)
	{
		_item.Clear();
	}
}
