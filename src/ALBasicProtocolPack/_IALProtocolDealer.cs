namespace ALBasicProtocolPack
{
    /// <summary>
    /// The connection that received a message; every dealer gets it along with the message.
    /// </summary>
    public interface _IALProtocolDealer
    {
    }
}
