/*
 * Pools WCGEffectVariableInfo objects. Each item is reset whenever it is recycled or discarded,
 * which returns every variable entry it holds to the WCGEffectVariableObjCache pool. New items are
 * built fresh and do not use the init template.
 */
using GarvaFen;
using UnityEngine;


public class WCGEffectVariableCache : _AALUnsafeCacheController<WCGEffectVariableInfo, WCGEffectVariableInfo>
{
	public WCGEffectVariableCache() : base(1, 20)
	{
		base.init(new WCGEffectVariableInfo());
	}

	protected override WCGEffectVariableInfo _createItem(WCGEffectVariableInfo _template)
	{
		return new WCGEffectVariableInfo();
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGEffectVariableInfo";
		}
	}

	protected override void _discardItem(WCGEffectVariableInfo _item)
	{
		_item.reset();
	}

	protected override void _onInit(WCGEffectVariableInfo _template)
	{
	}

	protected override void _resetItem(WCGEffectVariableInfo _item)
	{
		_item.reset();
	}
}
