using ALBasicProtocolPack;

/// <summary>
/// Base of the game's dealers: prints the received message when the game setting asks for the
/// protocol log, then hands it to _dealProtocolByLog.
/// </summary>
public abstract class WCGSubDealer<T> : _AALBasicProtocolSubOrderDealer<T> where T : _IALProtocolStructure, new()
{
    protected override void _dealProtocol(_IALProtocolDealer _dealer, T _msg)
    {
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.printProtocol)
        {
            WCGCommon.NetRecv(string.Format("S -> C: {0} ; {1}", _msg.GetType().Name, WCGCommon.GetInfoPropertys(_msg, null)));
        }
        _dealProtocolByLog(_dealer, _msg);
    }

    protected abstract void _dealProtocolByLog(_IALProtocolDealer _dealer, T _msg);
}
