/*
 * Holds one map cell's x and z coordinates and the actor ids in it, serialized through
 * ALProtocolBuf as two 4-byte integers followed by a 16-bit count and 4-byte ids. Reader and
 * writer share that order, and GetBufSize counts the list so makePackage can allocate exactly.
 * makeFullPackage puts two zero order bytes in front, while readPackage takes the body alone.
 */
using System.Collections.Generic;
using System;

using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 地图格子信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_MapField : _IALProtocolStructure
        {
            private int x;
            private int z;
            /// <summary>
            /// Starts empty. addActorIdList and ReadUnzipBuf append to it, and getActorIdList
            /// returns this same list rather than a copy.
            /// </summary>
            private List<int> actorIdList;

            public ZALSALIO_010_002_Iner_MapField()
            {
                x = 0;
                z = 0;
                actorIdList = new List<int>();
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

            /** 获取X[X坐标] */
            public int getX()
            {
                return x;
            }
            /** 设置X[X坐标] */
            public void setX(int _x)
            {
                x = _x;
            }
            /** 获取Z[Z坐标] */
            public int getZ()
            {
                return z;
            }
            /** 设置Z[Z坐标] */
            public void setZ(int _z)
            {
                z = _z;
            }
            /** 获取ActorIdList[卡牌ID列表] */
            public List<int> getActorIdList()
            {
                return actorIdList;
            }
            /** 添加ActorIdList[卡牌ID列表] */
            public void addActorIdList(int _actorIdList)
            {
                actorIdList.Add(_actorIdList);
            }
            public int GetBufSize()
            {
                int retSize = 0;
                // x 4 + z 4, then 2 bytes of count and 4 per id, so three ids give 8 + 2 + 12 =
                // 22.
                retSize += 8;
                retSize += 2 + actorIdList.Count * 4;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                int retSize = 0;
                // The same sum as GetBufSize plus 2 order bytes.
                retSize += 10;
                retSize += 2 + actorIdList.Count * 4;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                x = _buf.getInt();
                z = _buf.getInt();

                short ActorIdListCount = 0;
                // The count is read as a signed 16-bit value; a negative value reads no ids.
                ActorIdListCount = _buf.getShort();
                for (int i = 0; i < ActorIdListCount; ++i)
                {
                    int actorIdList = 0;
                    actorIdList = _buf.getInt();
                    this.actorIdList.Add(actorIdList);
                }
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putInt(x);
                _buf.putInt(z);
                // The count is written as a short, matching the 2 bytes counted in GetBufSize.
                _buf.putShort((short)(actorIdList.Count));
                for (int i = 0; i < actorIdList.Count; ++i)
                {
                    _buf.putInt(actorIdList[i]);
                }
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
                // Expects the body without order bytes, starting at x.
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
