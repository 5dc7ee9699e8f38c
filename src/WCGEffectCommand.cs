/*
 * Pools for effect commands, positional effect commands and temporary show point info, built on a
 * shared cache controller base class. Each one supplies the hooks the base calls to create, reset
 * and discard items, and each passes 20 and 200 to the base constructor.
 */
using UnityEngine;

public class WCGEffectCommandCache : GarvaFen._AALUnsafeCacheController<EffectCommand, EffectCommand> {
    public WCGEffectCommandCache()
        : base(20, 200) {
    }
    protected override string _warningTxt { get { return "WCGEffectCommandCache"; } }
    protected override EffectCommand _createItem(EffectCommand _template) {
        // The template is ignored and a blank command is created.
        return new EffectCommand();
    }

    protected override void _discardItem(EffectCommand _item) {
        if (_item == null) {
            return;
        }
        _item.discard();
    }

    protected override void _onInit(EffectCommand _template) { }
    protected override void _resetItem(EffectCommand _item) {
        if (_item == null) {
            return;
        }
        // Items are reset through their own reset method.
        _item.reset();
    }
}
public class WCGPosEffectCommandCache : GarvaFen._AALUnsafeCacheController<PosEffectCommand, PosEffectCommand> {
    public WCGPosEffectCommandCache()
        : base(20, 200) {
    }
    protected override string _warningTxt { get { return "WCGPosEffectCommandCache"; } }
    protected override PosEffectCommand _createItem(PosEffectCommand _template) {
        // The template is ignored and a blank command is created.
        return new PosEffectCommand();
    }

    protected override void _discardItem(PosEffectCommand _item) {
        if (_item == null) {
            return;
        }
        _item.discard();
    }

    protected override void _onInit(PosEffectCommand _template) { }
    protected override void _resetItem(PosEffectCommand _item) {
        if (_item == null) {
            return;
        }
        // Items are reset through their own reset method.
        _item.reset();
    }
}
public class WCGTmpShowPointInfoCache : GarvaFen._AALUnsafeCacheController<WCGBattleTmpShowPointInfo, WCGBattleTmpShowPointInfo> {
    public WCGTmpShowPointInfoCache() : base(20, 200) { }
    protected override string _warningTxt { get { return "WCGTmpShowPointInfoCache"; } }

    protected override WCGBattleTmpShowPointInfo _createItem(WCGBattleTmpShowPointInfo _template) {
        return new WCGBattleTmpShowPointInfo();
    }

    protected override void _discardItem(WCGBattleTmpShowPointInfo _item) {
        if (_item == null) return;
        // Discarding calls reset on the item, as resetting does.
        _item.reset();
    }

    protected override void _onInit(WCGBattleTmpShowPointInfo _template) { }

    protected override void _resetItem(WCGBattleTmpShowPointInfo _item) {
        if (_item == null) return;
        _item.reset();
    }
}
