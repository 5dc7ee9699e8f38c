/*
 * Contract for a message type that reports its main-order and sub-order bytes and its buffer
 * sizes, writes itself either as a new byte array or into an existing buffer, and reads its fields
 * back from a buffer.
 */
namespace ALBasicProtocolPack
{
    public interface _IALProtocolStructure
    {
        byte getMainOrder();

        byte getSubOrder();

        int GetBufSize();

        int GetFullPackBufSize();

        byte[] makeFullPackage();

        void makeFullPackage(ALProtocolBuf _recBuf);

        byte[] makePackage();

        void readPackage(ALProtocolBuf _buf);
    }
}
