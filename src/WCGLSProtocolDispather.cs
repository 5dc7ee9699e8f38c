/// <summary>
/// Login-server dispatcher that receiveMes feeds; it routes messages to the basic and login main
/// dealers.
/// </summary>
public class WCGLSProtocolDispather : ALBasicProtocolPack.ALBasicProtocolDispather
{
	public WCGLSProtocolDispather()
	{
		RegProtocol(new WCGLSMainDealer_000_BasicOp());
		RegProtocol(new WCGLSMainDealer_001_LoginOp());
	}
}
