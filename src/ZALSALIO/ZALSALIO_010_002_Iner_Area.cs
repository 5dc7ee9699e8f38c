/*
 * Holds an area id and the camp group it belongs to, serialized as two 4-byte integers in
 * ALProtocolBuf. The body is always 8 bytes. makeFullPackage puts two zero order bytes in front,
 * while makePackage and readPackage deal with the body alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 区域信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_Area : _IALProtocolStructure
        {
            private int areaId;
            private int belongGroup;

            public ZALSALIO_010_002_Iner_Area()
            {
                areaId = 0;
                belongGroup = 0;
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

            /** 获取AreaId[区域ID] */
            public int getAreaId()
            {
                return areaId;
            }
            /** 设置AreaId[区域ID] */
            public void setAreaId(int _areaId)
            {
                areaId = _areaId;
            }
            /** 获取BelongGroup[区域所属的阵营] */
            public int getBelongGroup()
            {
                return belongGroup;
            }
            /** 设置BelongGroup[区域所属的阵营] */
            public void setBelongGroup(int _belongGroup)
            {
                belongGroup = _belongGroup;
            }
            public int GetBufSize()
            {
                // areaId 4 + belongGroup 4; nothing in the body varies in size.
                int retSize = 0;
                retSize += 8;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The 8-byte body plus 2 order bytes.
                int retSize = 0;
                retSize += 10;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                // Reads areaId before belongGroup, the order in which PutUnzipBuf writes them.
                areaId = _buf.getInt();
                belongGroup = _buf.getInt();
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putInt(areaId);
                _buf.putInt(belongGroup);
            }
            public byte[] makeFullPackage()
            {
                // 10 bytes: 2 order bytes, then the 8-byte body.
                int bufferSize = GetBufSize() + 2;
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                sendBuf.put(getMainOrder());
                sendBuf.put(getSubOrder());
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void makeFullPackage(ALProtocolBuf _recBuf)
            {
                // A null buffer is ignored.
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
                // Expects the 8-byte body without order bytes, as makePackage produces it.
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
