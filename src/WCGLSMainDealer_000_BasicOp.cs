/*
 * Declares a main-order dealer type whose base constructor receives 0 and 10; it adds no behaviour
 * of its own.
 */
using ALBasicProtocolPack;

//0000 -> 00 基本通信协议 -> (0000 - 0009)
public class WCGLSMainDealer_000_BasicOp : ALBasicProtocolMainOrderDealer
{
    public WCGLSMainDealer_000_BasicOp()
        : base(0, 10)
    {


    }
}
