/*
 * Dispatcher that registers the WCGGSMainDealer_001_BasicOp_Unsafe dealer at construction.
 */
using ALBasicProtocolPack;

public class WCGGSUnsafeProtocolDispather : ALBasicProtocolDispather
{
    public WCGGSUnsafeProtocolDispather()
    {
        RegProtocol(new WCGGSMainDealer_001_BasicOp_Unsafe());
    }
}
