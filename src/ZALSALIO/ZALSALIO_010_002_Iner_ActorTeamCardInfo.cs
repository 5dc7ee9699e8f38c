/*
 * Holds one battle card's counts, timers and flags, and converts them to and from the byte layout
 * of ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf walk the fields in the same fixed order. The
 * recycle time list sits between produceCount and produceTime, written as a 16-bit count followed
 * by 8-byte entries. GetBufSize sizes that body so makePackage can allocate exactly. The
 * makeFullPackage overloads put the two order bytes, both zero here, in front of the body, while
 * readPackage decodes a body without them, so it pairs with makePackage output.
 */
using System.Collections.Generic;
using System;

using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 战斗卡信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_ActorTeamCardInfo : _IALProtocolStructure
        {
            private long actorId;
            private int actorLevel;
            private int haveCount;
            private int produceCount;
            /// <summary>
            /// Starts empty and is filled by addRecycleTimeList or by ReadUnzipBuf, which appends
            /// each decoded entry to whatever the list already holds.
            /// </summary>
            private List<long> recycleTimeList;
            private long produceTime;
            private bool inProduce;
            private long recycleTime;
            private bool inRecycle;

            public ZALSALIO_010_002_Iner_ActorTeamCardInfo()
            {
                actorId = (long)(0);
                actorLevel = 0;
                haveCount = 0;
                produceCount = 0;
                recycleTimeList = new List<long>();
                produceTime = (long)(0);
                inProduce = false;
                recycleTime = (long)(0);
                inRecycle = false;
            }

            /// <summary>
            /// Both order bytes are zero for this structure; only makeFullPackage writes them,
            /// ahead of the fields.
            /// </summary>
            public byte getMainOrder()
            {
                return (byte)(0);
            }

            public byte getSubOrder()
            {
                return (byte)(0);
            }

            /** 获取ActorId[战斗英雄卡的ID] */
            public long getActorId()
            {
                return actorId;
            }
            /** 设置ActorId[战斗英雄卡的ID] */
            public void setActorId(long _actorId)
            {
                actorId = _actorId;
            }
            /** 获取ActorLevel[战斗英雄卡的当前等级] */
            public int getActorLevel()
            {
                return actorLevel;
            }
            /** 设置ActorLevel[战斗英雄卡的当前等级] */
            public void setActorLevel(int _actorLevel)
            {
                actorLevel = _actorLevel;
            }
            /** 获取HaveCount[已拥有卡数] */
            public int getHaveCount()
            {
                return haveCount;
            }
            /** 设置HaveCount[已拥有卡数] */
            public void setHaveCount(int _haveCount)
            {
                haveCount = _haveCount;
            }
            /** 获取ProduceCount[生产中卡数] */
            public int getProduceCount()
            {
                return produceCount;
            }
            /** 设置ProduceCount[生产中卡数] */
            public void setProduceCount(int _produceCount)
            {
                produceCount = _produceCount;
            }
            /** 获取RecycleTimeList[回收过程时间列表] */
            public List<long> getRecycleTimeList()
            {
                // Returns the list itself rather than a copy, so changes made through it change
                // what PutUnzipBuf writes and what GetBufSize counts.
                return recycleTimeList;
            }
            /** 添加RecycleTimeList[回收过程时间列表] */
            public void addRecycleTimeList(long _recycleTimeList)
            {
                recycleTimeList.Add(_recycleTimeList);
            }
            /** 获取ProduceTime[下一张战斗英雄牌可产出时间] */
            public long getProduceTime()
            {
                return produceTime;
            }
            /** 设置ProduceTime[下一张战斗英雄牌可产出时间] */
            public void setProduceTime(long _produceTime)
            {
                produceTime = _produceTime;
            }
            /** 获取InProduce[是否在生产中(战斗卡)] */
            public bool getInProduce()
            {
                return inProduce;
            }
            /** 设置InProduce[是否在生产中(战斗卡)] */
            public void setInProduce(bool _inProduce)
            {
                inProduce = _inProduce;
            }
            /** 获取RecycleTime[回收卡开始时间(战斗卡)] */
            public long getRecycleTime()
            {
                return recycleTime;
            }
            /** 设置RecycleTime[回收卡开始时间(战斗卡)] */
            public void setRecycleTime(long _recycleTime)
            {
                recycleTime = _recycleTime;
            }
            /** 获取在回收中(战斗卡)[在回收中] */
            public bool getInRecycle()
            {
                return inRecycle;
            }
            /** 设置在回收中(战斗卡)[在回收中] */
            public void setInRecycle(bool _inRecycle)
            {
                inRecycle = _inRecycle;
            }
            public int GetBufSize()
            {
                // The fixed 38 bytes are actorId 8, actorLevel 4, haveCount 4, produceCount 4,
                // produceTime 8, inProduce 1, recycleTime 8 and inRecycle 1. The list adds a
                // 2-byte count and 8 bytes per entry, so three recycle times give 38 + 2 + 24 =
                // 64.
                int retSize = 0;
                retSize += 38;
                retSize += 2 + recycleTimeList.Count * 8;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The same sum as GetBufSize plus the 2 order bytes: 40 + 2 + 8 per entry.
                int retSize = 0;
                retSize += 40;
                retSize += 2 + recycleTimeList.Count * 8;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                actorId = _buf.getLong();
                actorLevel = _buf.getInt();
                haveCount = _buf.getInt();
                produceCount = _buf.getInt();

                // The count is read as a signed 16-bit value; a negative count runs the loop zero
                // times.
                short RecycleTimeListCount = 0;
                RecycleTimeListCount = _buf.getShort();
                for (int i = 0; i < RecycleTimeListCount; ++i)
                {
                    long recycleTimeList = 0;
                    recycleTimeList = _buf.getLong();
                    this.recycleTimeList.Add(recycleTimeList);
                }
                produceTime = _buf.getLong();
                // Any nonzero byte reads as true.
                inProduce = !(_buf.get() == 0);
                recycleTime = _buf.getLong();
                inRecycle = !(_buf.get() == 0);
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putLong(actorId);
                _buf.putInt(actorLevel);
                _buf.putInt(haveCount);
                _buf.putInt(produceCount);
                // The count is cast to short so that it fills exactly the 2 bytes GetBufSize
                // reserves for it.
                _buf.putShort((short)(recycleTimeList.Count));
                for (int i = 0; i < recycleTimeList.Count; ++i)
                {
                    _buf.putLong(recycleTimeList[i]);
                }
                _buf.putLong(produceTime);
                // Booleans take one byte, 1 for true and 0 for false.
                _buf.put(inProduce ? (byte)1 : (byte)0);
                _buf.putLong(recycleTime);
                _buf.put(inRecycle ? (byte)1 : (byte)0);
            }
            public byte[] makeFullPackage()
            {
                // The extra 2 bytes hold the main and sub order bytes written before the fields.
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
                // Allocates for the body only, with no order bytes, sized exactly by GetBufSize.
                int bufferSize = GetBufSize();
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void readPackage(byte[] _buf)
            {
                // Decoding starts at actorId, so the bytes must come from makePackage or otherwise
                // lack the two order bytes.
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
