/// <summary>
/// Trigger of type PRINT that keeps the whole info string, colons included, as its text. Its read
/// never returns null.
/// </summary>
public class WCGABTriggerPrint :  _AWCGBasicABTrigger
{
    private string _m_sText = null;
    public override EWCGABTriggerType triggerType { get { return EWCGABTriggerType.PRINT; } }

    public WCGABTriggerPrint()
    {
    }

    public static WCGABTriggerPrint read(string _infoStr)
    {
        WCGABTriggerPrint trigger = new WCGABTriggerPrint();
        trigger._m_sText = _infoStr;
        return trigger;
    }

    public string text
    {
       get { return _m_sText; }
    }
}
