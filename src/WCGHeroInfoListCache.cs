/*
 * Pools lists of WCGActorHeroMgr.WCGActorHeroInfo so callers can borrow a working list instead of
 * allocating one. A list is cleared both when reset for reuse and when discarded, so a borrowed
 * list starts empty. The hero info objects inside the lists are not pooled here.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


public class WCGHeroInfoListCache : _AALUnsafeCacheController<List<WCGActorHeroMgr.WCGActorHeroInfo>, List<WCGActorHeroMgr.WCGActorHeroInfo>>
{
	public WCGHeroInfoListCache() : base(1, 20)
	{
		base.init(new List<WCGActorHeroMgr.WCGActorHeroInfo>());
	}

	protected override List<WCGActorHeroMgr.WCGActorHeroInfo> _createItem(List<WCGActorHeroMgr.WCGActorHeroInfo> _template)
	{
		return new List<WCGActorHeroMgr.WCGActorHeroInfo>();
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGHeroInfoListCache";
		}
	}

	protected override void _discardItem(List<WCGActorHeroMgr.WCGActorHeroInfo> _item)
	{
		_item.Clear();
	}

	protected override void _onInit(List<WCGActorHeroMgr.WCGActorHeroInfo> _template)
	{
	}

	protected override void _resetItem(List<WCGActorHeroMgr.WCGActorHeroInfo> _item)
	{
		_item.Clear();
	}
}
