/*
 * Pools reusable actor lists through the shared cache controller. A list is cleared whenever it is
 * reset or discarded, so pooled lists come back empty.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGActorListCache : _AALUnsafeCacheController<List<WCGActorLogic>, List<WCGActorLogic>>
{
  public WCGActorListCache() : base(1, 20)
  {
    // The template only satisfies init. Each new item is a fresh empty list, not a copy of the
    // template.
    this.init(new List<WCGActorLogic>());
  }

  protected override List<WCGActorLogic> _createItem(List<WCGActorLogic> _template)
  {
    return new List<WCGActorLogic>();
  }

  protected override string _warningTxt
  {
    get
    {
      return "WCGActorListCache";
    }
  }

  protected override void _discardItem(List<WCGActorLogic> _item)
  {
    _item.Clear();
  }

  protected override void _onInit(List<WCGActorLogic> _template)
  {
  }

  protected override void _resetItem(List<WCGActorLogic> _item)
  {
    _item.Clear();
  }
}
