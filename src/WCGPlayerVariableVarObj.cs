/*
 * Defines a reusable type/value pair for player variables, plus two cache controllers that pool
 * WCGPlayerVariableVarObj and WCGPlayerVariableVarInfo instances. Each cache builds fresh items
 * while ignoring the template, and clears an item through its reset whether it is reset or
 * discarded.
 */
using GarvaFen;

/// <summary>
/// 变量对象
/// </summary>
public class WCGPlayerVariableVarObj
{
    public EWCGPlayerVariableVarType type;
    public long value;

    public WCGPlayerVariableVarObj() { }

    /// <summary>
    /// 设置信息
    /// </summary>
    public void setInfo( EWCGPlayerVariableVarType _type, long _value)
    {

        this.type = _type;
        this.value = _value;
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    public void setInfo(WCGPlayerVariableVarObj _obj)
    {
        // A null source leaves this object unchanged.
        if (_obj == null) { return; }

        this.type = _obj.type;
        this.value = _obj.value;
    }

    /// <summary>
    /// 重置
    /// </summary>
    public void reset()
    {
        // NONE and 0 form the cleared state that pooled objects are returned to.
        type = EWCGPlayerVariableVarType.NONE;
        value = 0;
    }
}

/// <summary>
/// 角色变量的缓存对象
/// </summary>
public class WCGPlayerVariableObjCache : _AALUnsafeCacheController<WCGPlayerVariableVarObj, WCGPlayerVariableVarObj>
{

    public WCGPlayerVariableObjCache()
        : base(32, 128)
    {
        // init gets a throwaway template, which _createItem ignores when building new items.
        init(new WCGPlayerVariableVarObj());
    }
    

    protected override WCGPlayerVariableVarObj _createItem(WCGPlayerVariableVarObj _template)
    {
        return new WCGPlayerVariableVarObj();
    }


    protected override void _onInit(WCGPlayerVariableVarObj _template) { }


    /// <summary>
    /// Reset and discard both clear the item the same way, so an item carries no old type or value
    /// after either one.
    /// </summary>
    protected override void _resetItem(WCGPlayerVariableVarObj _item)
    {
        _item.reset();
    }

    protected override void _discardItem(WCGPlayerVariableVarObj _item)
    {
        _item.reset();
    }

    protected override string _warningTxt
    {
        // Text used in this cache's warnings.
        get { return "WCGPlayerVariableObj"; }
    }
}

/// <summary>
/// 角色变量的信息对象
/// </summary>
public class WCGPlayerVariableVarCache : _AALUnsafeCacheController<WCGPlayerVariableVarInfo, WCGPlayerVariableVarInfo>
{

    public WCGPlayerVariableVarCache()
        : base(1, 20)
    {
        // As with the other cache, the template passed to init is not used when items are created.
        init(new WCGPlayerVariableVarInfo());
    }


    protected override WCGPlayerVariableVarInfo _createItem(WCGPlayerVariableVarInfo _template)
    {
        return new WCGPlayerVariableVarInfo();
    }


    protected override void _onInit(WCGPlayerVariableVarInfo _template) { }


    protected override void _resetItem(WCGPlayerVariableVarInfo _item)
    {
        _item.reset();
    }

    protected override void _discardItem(WCGPlayerVariableVarInfo _item)
    {
        _item.reset();
    }

    protected override string _warningTxt
    {
        get { return "WCGPlayerVariableVarInfo"; }
    }
}
