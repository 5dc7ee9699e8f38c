/// <summary>
/// Contract for an item that can show its message.
/// </summary>
public interface _IWCGMesItem
{
    void showMes();
}
