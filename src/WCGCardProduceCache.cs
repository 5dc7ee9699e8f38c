/*
 * Pools reusable lists of card production entries through the shared cache controller. A list is
 * cleared whenever it is reset or discarded, so pooled lists come back empty.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGCardProduceCache : _AALUnsafeCacheController<List<WCGActorCardMgr.CardProduce>, List<WCGActorCardMgr.CardProduce>>
{
  public WCGCardProduceCache() : base(1, 20)
  {
    this.init(new List<WCGActorCardMgr.CardProduce>());
  }

  /// <summary>
  /// Ignores the template and returns a new empty list, so no two pooled items share one list.
  /// </summary>
  protected override List<WCGActorCardMgr.CardProduce> _createItem(List<WCGActorCardMgr.CardProduce> _template)
  {
    return new List<WCGActorCardMgr.CardProduce>();
  }

  protected override string _warningTxt
  {
    get
    {
      return "WCGCardProduceCache";
    }
  }

  protected override void _discardItem(List<WCGActorCardMgr.CardProduce> _item)
  {
    _item.Clear();
  }

  protected override void _onInit(List<WCGActorCardMgr.CardProduce> _template)
  {
  }

  /// <summary>
  /// Clearing on reset means entries left by the previous user never reach the next one.
  /// </summary>
  protected override void _resetItem(List<WCGActorCardMgr.CardProduce> _item)
  {
    _item.Clear();
  }
}
