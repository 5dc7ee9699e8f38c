public class LANRARIAGuideShopMgr : LANRARIACommonShopMgr {
    private static LANRARIAGuideShopMgr _g_instance;
    /// <summary>
    /// The shop type is passed on to the base constructor, which does not keep it.
    /// </summary>
    public LANRARIAGuideShopMgr(EWCGShopType _shopType) : base(_shopType) {

    }

    /// <summary>
    /// Created lazily on first access as the GUIDE shop.
    /// </summary>
    public static LANRARIAGuideShopMgr instance {
        get {
            if (_g_instance == null) {
                _g_instance = new LANRARIAGuideShopMgr(EWCGShopType.GUIDE);
            }
            return _g_instance;
        }
    }
}
