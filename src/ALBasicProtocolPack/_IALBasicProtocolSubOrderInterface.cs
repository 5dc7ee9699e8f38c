/*
 * Contract for a handler tied to one pair of main-order and sub-order bytes, which is given a
 * dealer and a message buffer to act on.
 */
namespace ALBasicProtocolPack
{
    public interface _IALBasicProtocolSubOrderInterface
    {
        void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuf _msgBuffer);

        byte getMainOrder();

        byte getSubOrder();
    }
}
