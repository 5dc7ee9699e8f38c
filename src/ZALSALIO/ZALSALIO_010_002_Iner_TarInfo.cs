/*
 * Holds a target as a type code plus an opaque info block, serialized through ALProtocolBuf as a
 * 4-byte integer and a length-prefixed byte block. The bullet structure embeds it by calling its
 * GetBufSize, ReadUnzipBuf and PutUnzipBuf directly, so this body sits inline inside a bullet's
 * body. makeFullPackage adds two zero order bytes, while makePackage and readPackage use the body
 * alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 目标
        /// </summary>
        public class ZALSALIO_010_002_Iner_TarInfo : _IALProtocolStructure
        {
            private int type;
            /// <summary>
            /// Null by default; counted as zero bytes after its 4-byte length.
            /// </summary>
            private byte[] infoBuffer;

            public ZALSALIO_010_002_Iner_TarInfo()
            {
                type = 0;
                infoBuffer = null;
            }

            /// <summary>
            /// Zero main and sub order bytes, written only by makeFullPackage.
            /// </summary>
            public byte getMainOrder()
            {
                return (byte)(0);
            }

            public byte getSubOrder()
            {
                return (byte)(0);
            }

            /** 获取Type[目标类型] */
            public int getType()
            {
                return type;
            }
            /** 设置Type[目标类型] */
            public void setType(int _type)
            {
                type = _type;
            }
            /** 获取InfoBuffer[目标信息(int值或其他类型序列化信息，参见目标信息定义)] */
            public byte[] getInfoBuffer()
            {
                return infoBuffer;
            }
            /** 设置InfoBuffer[目标信息(int值或其他类型序列化信息，参见目标信息定义)] */
            public void setInfoBuffer(byte[] _infoBuffer)
            {
                infoBuffer = _infoBuffer;
            }
            public int GetBufSize()
            {
                // type takes 4 bytes, then 4 bytes of length plus the block, so a 4-byte block
                // gives 4 + 4 + 4 = 12 and a null one gives 8.
                int retSize = 0;
                retSize += 4;
                retSize += 4 + (infoBuffer == null ? 0 : infoBuffer.Length);
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The same sum as GetBufSize plus 2 order bytes.
                int retSize = 0;
                retSize += 6;
                retSize += 4 + (infoBuffer == null ? 0 : infoBuffer.Length);
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                type = _buf.getInt();
                // The block is kept exactly as returned and is not interpreted here.
                infoBuffer = _buf.getByteBuffer();
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putInt(type);
                _buf.putByteBuffer(infoBuffer);
            }
            public byte[] makeFullPackage()
            {
                // Adds 2 bytes for the order bytes.
                int bufferSize = GetBufSize() + 2;
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                sendBuf.put(getMainOrder());
                sendBuf.put(getSubOrder());
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void makeFullPackage(ALProtocolBuf _recBuf)
            {
                // A null buffer is ignored and nothing is written.
                if (_recBuf == null)
                    return;
                _recBuf.put(getMainOrder());
                _recBuf.put(getSubOrder());
                PutUnzipBuf(_recBuf);
            }
            public byte[] makePackage()
            {
                int bufferSize = GetBufSize();
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void readPackage(byte[] _buf)
            {
                // Expects the body without order bytes, starting at type.
                ALProtocolBuf recvBuf = new ALProtocolBuf(_buf);
                ReadUnzipBuf(recvBuf);
            }
            public void readPackage(ALProtocolBuf _buf)
            {
                ReadUnzipBuf(_buf);
            }
        }

    }
}
