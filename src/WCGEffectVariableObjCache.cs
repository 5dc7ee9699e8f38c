/*
 * Pools WCGEffectVariableObj entries with a base configuration of 32 and 128. Every recycled or
 * discarded item is reset to type NONE and value zero, and new items are built fresh without using
 * the init template.
 */
using GarvaFen;
using UnityEngine;


public class WCGEffectVariableObjCache : _AALUnsafeCacheController<WCGEffectVariableObj, WCGEffectVariableObj>
{
	public WCGEffectVariableObjCache() : base(32, 128)
	{
		base.init(new WCGEffectVariableObj());
	}

	protected override WCGEffectVariableObj _createItem(WCGEffectVariableObj _template)
	{
		return new WCGEffectVariableObj();
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGEffectVariableObj";
		}
	}

	protected override void _discardItem(WCGEffectVariableObj _item)
	{
		_item.reset();
	}

	protected override void _onInit(WCGEffectVariableObj _template)
	{
	}

	protected override void _resetItem(WCGEffectVariableObj _item)
	{
		_item.reset();
	}
}
