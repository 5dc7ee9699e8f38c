/// <summary>
/// Pools actor views through the base cache controller: new items are created empty. The template
/// and every reset item are parented under one root GameObject placed at the world origin with zero
/// rotation. Reset also clears the view, and discard skips null and calls the item's discard.
/// </summary>
public class WCGActorViewCache : GarvaFen._AALCacheController<WCGActorView, WCGActorView>
{
public WCGActorViewCache() : base(100, 300)
{
_m_gRootGo = new UnityEngine.GameObject();
this._m_gRootGo.name = "ActorView_Root";
this._m_gRootGo.transform.position = UnityEngine.Vector3.zero;
this._m_gRootGo.transform.eulerAngles = UnityEngine.Vector3.zero;

}
protected override WCGActorView _createItem(WCGActorView _template)
{
return new WCGActorView();

}
protected override void _discardItem(WCGActorView _item)
{
if (null == _item)
{
return;
}

_item.discard();

}
protected override string _warningTxt
{
get
{
return "actorview";
}
}
protected override void _onInit(WCGActorView _template)
{
if (null != _template.Trans)
{
_template.Trans.SetParent(_m_gRootGo.transform);

}
}
protected override void _resetItem(WCGActorView _item)
{
if (null == _item)
{
return;
}


_item.Trans.SetParent(_m_gRootGo.transform);

_item.Clear();
}

private UnityEngine.GameObject _m_gRootGo;
}
