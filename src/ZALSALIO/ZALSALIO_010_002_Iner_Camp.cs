/*
 * Holds a camp's id, its surrender timing values and two team id lists, one of teams agreeing to
 * surrender and one of teams refusing, and converts them to and from ALProtocolBuf. After the
 * fixed fields, each list is written as a 16-bit count followed by 4-byte ids, and is read back in
 * the same order. GetBufSize adds both lists' sizes to a fixed 28 bytes so makePackage can
 * allocate exactly. makeFullPackage adds two zero order bytes in front, and readPackage expects
 * the body alone.
 */
using System.Collections.Generic;
using System;

using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 阵营信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_Camp : _IALProtocolStructure
        {
            private int campId;
            private long startSurrenderTime;
            private long surrenderDisableTime;
            private long surrenderCDTime;
            /// <summary>
            /// Starts empty and is filled by addSurrenderTeamList or by ReadUnzipBuf, which appends
            /// decoded ids to any already present.
            /// </summary>
            private List<int> surrenderTeamList;
            /// <summary>
            /// Handled the same way as surrenderTeamList, but serialized after it.
            /// </summary>
            private List<int> dissurrenderTeamList;

            public ZALSALIO_010_002_Iner_Camp()
            {
                campId = 0;
                startSurrenderTime = (long)(0);
                surrenderDisableTime = (long)(0);
                surrenderCDTime = (long)(0);
                surrenderTeamList = new List<int>();
                dissurrenderTeamList = new List<int>();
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

            /** 获取CampId[阵营ID] */
            public int getCampId()
            {
                return campId;
            }
            /** 设置CampId[阵营ID] */
            public void setCampId(int _campId)
            {
                campId = _campId;
            }
            /** 获取StartSurrenderTime[阵营开始时间] */
            public long getStartSurrenderTime()
            {
                return startSurrenderTime;
            }
            /** 设置StartSurrenderTime[阵营开始时间] */
            public void setStartSurrenderTime(long _startSurrenderTime)
            {
                startSurrenderTime = _startSurrenderTime;
            }
            /** 获取SurrenderDisableTime[阵营投降禁止投降的时间差] */
            public long getSurrenderDisableTime()
            {
                return surrenderDisableTime;
            }
            /** 设置SurrenderDisableTime[阵营投降禁止投降的时间差] */
            public void setSurrenderDisableTime(long _surrenderDisableTime)
            {
                surrenderDisableTime = _surrenderDisableTime;
            }
            /** 获取SurrenderCDTime[阵营投降CD时间] */
            public long getSurrenderCDTime()
            {
                return surrenderCDTime;
            }
            /** 设置SurrenderCDTime[阵营投降CD时间] */
            public void setSurrenderCDTime(long _surrenderCDTime)
            {
                surrenderCDTime = _surrenderCDTime;
            }
            /** 获取SurrenderTeamList[同意投降队伍列表] */
            public List<int> getSurrenderTeamList()
            {
                // Returns the list itself, so edits made through it change what is serialized.
                return surrenderTeamList;
            }
            /** 添加SurrenderTeamList[同意投降队伍列表] */
            public void addSurrenderTeamList(int _surrenderTeamList)
            {
                surrenderTeamList.Add(_surrenderTeamList);
            }
            /** 获取DissurrenderTeamList[拒绝投降队伍列表] */
            public List<int> getDissurrenderTeamList()
            {
                return dissurrenderTeamList;
            }
            /** 添加DissurrenderTeamList[拒绝投降队伍列表] */
            public void addDissurrenderTeamList(int _dissurrenderTeamList)
            {
                dissurrenderTeamList.Add(_dissurrenderTeamList);
            }
            public int GetBufSize()
            {
                // 28 = campId 4 + three longs of 8 each. Each list adds 2 bytes of count and 4 per
                // id, so 2 agreeing teams and 1 refusing team give 28 + 10 + 6 = 44.
                int retSize = 0;
                retSize += 28;
                retSize += 2 + surrenderTeamList.Count * 4;
                retSize += 2 + dissurrenderTeamList.Count * 4;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The same sum as GetBufSize plus 2 order bytes.
                int retSize = 0;
                retSize += 30;
                retSize += 2 + surrenderTeamList.Count * 4;
                retSize += 2 + dissurrenderTeamList.Count * 4;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                campId = _buf.getInt();
                startSurrenderTime = _buf.getLong();
                surrenderDisableTime = _buf.getLong();
                surrenderCDTime = _buf.getLong();

                // The count is read as a signed 16-bit value; a negative count runs the loop zero
                // times.
                short SurrenderTeamListCount = 0;
                SurrenderTeamListCount = _buf.getShort();
                for (int i = 0; i < SurrenderTeamListCount; ++i)
                {
                    int surrenderTeamList = 0;
                    surrenderTeamList = _buf.getInt();
                    this.surrenderTeamList.Add(surrenderTeamList);
                }

                // The second list's count follows directly after the last id of the first list.
                short DissurrenderTeamListCount = 0;
                DissurrenderTeamListCount = _buf.getShort();
                for (int i = 0; i < DissurrenderTeamListCount; ++i)
                {
                    int dissurrenderTeamList = 0;
                    dissurrenderTeamList = _buf.getInt();
                    this.dissurrenderTeamList.Add(dissurrenderTeamList);
                }
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putInt(campId);
                _buf.putLong(startSurrenderTime);
                _buf.putLong(surrenderDisableTime);
                _buf.putLong(surrenderCDTime);
                // The count is cast to short to fill exactly the 2 bytes GetBufSize reserves.
                _buf.putShort((short)(surrenderTeamList.Count));
                for (int i = 0; i < surrenderTeamList.Count; ++i)
                {
                    _buf.putInt(surrenderTeamList[i]);
                }
                _buf.putShort((short)(dissurrenderTeamList.Count));
                for (int i = 0; i < dissurrenderTeamList.Count; ++i)
                {
                    _buf.putInt(dissurrenderTeamList[i]);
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
                // Expects the body without order bytes, starting at campId.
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
