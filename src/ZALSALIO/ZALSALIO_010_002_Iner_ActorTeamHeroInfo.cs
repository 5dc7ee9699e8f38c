/*
 * Holds one hero's level, state, state start time, sp value and recycle progress time, and turns
 * them into and out of a fixed 36-byte body in ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf use the
 * same field order. Every field has a fixed width, so GetBufSize is a constant. makePackage emits
 * the body alone and readPackage expects the body alone, while makeFullPackage adds the two zero
 * order bytes in front.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 英雄信息(回收检查)
        /// </summary>
        public class ZALSALIO_010_002_Iner_ActorTeamHeroInfo : _IALProtocolStructure
        {
            private long actorId;
            private int actorLevel;
            private int heroState;
            private long curStateStartTime;
            private float spValue;
            private long recycleProcessTime;

            public ZALSALIO_010_002_Iner_ActorTeamHeroInfo()
            {
                actorId = (long)(0);
                actorLevel = 0;
                heroState = 0;
                curStateStartTime = (long)(0);
                spValue = (float)(0);
                recycleProcessTime = (long)(0);
            }

            /// <summary>
            /// Zero main and sub order; these are the two bytes makeFullPackage places ahead of the
            /// body.
            /// </summary>
            public byte getMainOrder()
            {
                return (byte)(0);
            }

            public byte getSubOrder()
            {
                return (byte)(0);
            }

            /** 获取ActorId[英雄卡的ID] */
            public long getActorId()
            {
                return actorId;
            }
            /** 设置ActorId[英雄卡的ID] */
            public void setActorId(long _actorId)
            {
                actorId = _actorId;
            }
            /** 获取ActorLevel[英雄卡的等级] */
            public int getActorLevel()
            {
                return actorLevel;
            }
            /** 设置ActorLevel[英雄卡的等级] */
            public void setActorLevel(int _actorLevel)
            {
                actorLevel = _actorLevel;
            }
            /** 获取HeroState[英雄状态(战斗卡)] */
            public int getHeroState()
            {
                return heroState;
            }
            /** 设置HeroState[英雄状态(战斗卡)] */
            public void setHeroState(int _heroState)
            {
                heroState = _heroState;
            }
            /** 获取CurStateStartTime[英雄状态开始时间(战斗卡)] */
            public long getCurStateStartTime()
            {
                return curStateStartTime;
            }
            /** 设置CurStateStartTime[英雄状态开始时间(战斗卡)] */
            public void setCurStateStartTime(long _curStateStartTime)
            {
                curStateStartTime = _curStateStartTime;
            }
            /** 获取SpValue[战斗英雄卡产生的sp(战斗卡)] */
            public float getSpValue()
            {
                return spValue;
            }
            /** 设置SpValue[战斗英雄卡产生的sp(战斗卡)] */
            public void setSpValue(float _spValue)
            {
                spValue = _spValue;
            }
            /** 获取RecycleProcessTime[回收卡进度耗费的时间(战斗卡)] */
            public long getRecycleProcessTime()
            {
                return recycleProcessTime;
            }
            /** 设置RecycleProcessTime[回收卡进度耗费的时间(战斗卡)] */
            public void setRecycleProcessTime(long _recycleProcessTime)
            {
                recycleProcessTime = _recycleProcessTime;
            }
            public int GetBufSize()
            {
                // 36 = actorId 8 + actorLevel 4 + heroState 4 + curStateStartTime 8 + spValue 4 +
                // recycleProcessTime 8; no field varies in size.
                int retSize = 0;
                retSize += 36;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The 36-byte body plus 2 order bytes.
                int retSize = 0;
                retSize += 38;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                // The read order must match PutUnzipBuf exactly; swapping two reads of different
                // widths would shift every later field.
                actorId = _buf.getLong();
                actorLevel = _buf.getInt();
                heroState = _buf.getInt();
                curStateStartTime = _buf.getLong();
                // spValue is read as a 4-byte float, the width PutUnzipBuf writes.
                spValue = _buf.getFloat();
                recycleProcessTime = _buf.getLong();
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putLong(actorId);
                _buf.putInt(actorLevel);
                _buf.putInt(heroState);
                _buf.putLong(curStateStartTime);
                _buf.putFloat(spValue);
                _buf.putLong(recycleProcessTime);
            }
            public byte[] makeFullPackage()
            {
                // Adds 2 bytes for the order bytes, giving 38, the same as GetFullPackBufSize.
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
                // Allocates exactly 36 bytes for the body, without order bytes.
                int bufferSize = GetBufSize();
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void readPackage(byte[] _buf)
            {
                // Decodes from actorId onward, so the input must not begin with order bytes.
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
