/*
 * Pools lists of WCGActorOperation. Each list is cleared on reset and on discard, so a borrowed
 * list starts empty, and new lists are created fresh without using the init template.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


public class WCGOperationListCache : _AALUnsafeCacheController<List<WCGActorOperation>, List<WCGActorOperation>>
{
	public WCGOperationListCache() : base(1, 20)
	{
		base.init(new List<WCGActorOperation>());
	}

	protected override List<WCGActorOperation> _createItem(List<WCGActorOperation> _template)
	{
		return new List<WCGActorOperation>();
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGOperationListCache";
		}
	}

	protected override void _discardItem(List<WCGActorOperation> _item)
	{
		_item.Clear();
	}

	protected override void _onInit(List<WCGActorOperation> _template)
	{
	}

	protected override void _resetItem(List<WCGActorOperation> _item)
	{
		_item.Clear();
	}
}
