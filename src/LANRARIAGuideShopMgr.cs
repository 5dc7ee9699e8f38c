/// <summary>
/// Gives out one shared common shop manager for the guide shop type, created on the first read of
/// instance; it adds no other behaviour.
/// </summary>
public class WCGGuideShopMgr : LANRARIACommonShopMgr {
    private static WCGGuideShopMgr _g_instance;
    public WCGGuideShopMgr(EWCGShopType _shopType) : base(_shopType) {

    }

    public static WCGGuideShopMgr instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGuideShopMgr(EWCGShopType.GUIDE);
            }
            return _g_instance;
        }
    }
}
