/*
 * Holds one battle command: its start time in milliseconds, a type code and an opaque byte block
 * with the command's details, serialized through ALProtocolBuf. The block is written with
 * putByteBuffer and read back with getByteBuffer. GetBufSize counts it as a 4-byte length plus its
 * bytes, so the body size varies with the block. makeFullPackage adds two zero order bytes in
 * front, while makePackage and readPackage handle the body alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 战斗中的命令信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_BattleCommandInfo : _IALProtocolStructure
        {
            private long startTimeMS;
            private int commandType;
            /// <summary>
            /// Starts null; GetBufSize counts a null block as zero bytes after its length.
            /// </summary>
            private byte[] commandInfoBuffer;

            public ZALSALIO_010_002_Iner_BattleCommandInfo()
            {
                startTimeMS = (long)(0);
                commandType = 0;
                commandInfoBuffer = null;
            }

            /// <summary>
            /// Zero main and sub order bytes, written ahead of the body by makeFullPackage.
            /// </summary>
            public byte getMainOrder()
            {
                return (byte)(0);
            }

            public byte getSubOrder()
            {
                return (byte)(0);
            }

            /** 获取StartTimeMS[开始时刻-毫秒] */
            public long getStartTimeMS()
            {
                return startTimeMS;
            }
            /** 设置StartTimeMS[开始时刻-毫秒] */
            public void setStartTimeMS(long _startTimeMS)
            {
                startTimeMS = _startTimeMS;
            }
            /** 获取CommandType[命令类型] */
            public int getCommandType()
            {
                return commandType;
            }
            /** 设置CommandType[命令类型] */
            public void setCommandType(int _commandType)
            {
                commandType = _commandType;
            }
            /** 获取CommandInfoBuffer[命令详细信息Buffer] */
            public byte[] getCommandInfoBuffer()
            {
                return commandInfoBuffer;
            }
            /** 设置CommandInfoBuffer[命令详细信息Buffer] */
            public void setCommandInfoBuffer(byte[] _commandInfoBuffer)
            {
                commandInfoBuffer = _commandInfoBuffer;
            }
            public int GetBufSize()
            {
                // 12 = startTimeMS 8 + commandType 4. The block adds 4 bytes of length plus its
                // own length, so a 20-byte block gives 12 + 4 + 20 = 36, and a null block gives
                // 16.
                int retSize = 0;
                retSize += 12;
                retSize += 4 + (commandInfoBuffer == null ? 0 : commandInfoBuffer.Length);
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The same sum as GetBufSize plus 2 order bytes.
                int retSize = 0;
                retSize += 14;
                retSize += 4 + (commandInfoBuffer == null ? 0 : commandInfoBuffer.Length);
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                startTimeMS = _buf.getLong();
                commandType = _buf.getInt();
                // Replaces the field with whatever getByteBuffer returns; this class does not
                // decode the block any further.
                commandInfoBuffer = _buf.getByteBuffer();
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putLong(startTimeMS);
                _buf.putInt(commandType);
                _buf.putByteBuffer(commandInfoBuffer);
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
                // Expects the body without order bytes, starting at startTimeMS.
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
