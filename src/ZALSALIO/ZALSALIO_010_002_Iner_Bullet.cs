/*
 * Holds a bullet's id, caster id, target, start position, start time and an opaque buff block,
 * serialized through ALProtocolBuf. It nests a TarInfo and a Common_MapPos and hands the buffer to
 * their own PutUnzipBuf and ReadUnzipBuf between its own fields, so the nested layouts sit inline
 * in the body. GetBufSize adds a fixed part, targetInfo's variable size and the buff block's
 * length-prefixed size. makeFullPackage puts two zero order bytes in front, while makePackage and
 * readPackage use the body alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 子弹的属性信息
        /// </summary>
        public class ZALSALIO_010_002_Iner_Bullet : _IALProtocolStructure
        {
            private long bulletId;
            private long casterSid;
            /// <summary>
            /// Created in the constructor and read into in place. GetBufSize, ReadUnzipBuf and
            /// PutUnzipBuf all call into it, so setting it to null makes them throw.
            /// </summary>
            private ZALSALIO_010_002_Iner_TarInfo targetInfo;
            /// <summary>
            /// Like targetInfo, it is created up front, filled in place by ReadUnzipBuf and
            /// dereferenced on every write or read.
            /// </summary>
            private Common.Common_MapPos beginPos;
            private long beginTime;
            /// <summary>
            /// Null by default; counted as zero bytes after its 4-byte length.
            /// </summary>
            private byte[] bulletBuff;

            public ZALSALIO_010_002_Iner_Bullet()
            {
                bulletId = (long)(0);
                casterSid = (long)(0);
                targetInfo = new ZALSALIO_010_002_Iner_TarInfo();
                beginPos = new Common.Common_MapPos();
                beginTime = (long)(0);
                bulletBuff = null;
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

            /** 获取BulletId[子弹ID] */
            public long getBulletId()
            {
                return bulletId;
            }
            /** 设置BulletId[子弹ID] */
            public void setBulletId(long _bulletId)
            {
                bulletId = _bulletId;
            }
            /** 获取CasterSid[发射者的ID] */
            public long getCasterSid()
            {
                return casterSid;
            }
            /** 设置CasterSid[发射者的ID] */
            public void setCasterSid(long _casterSid)
            {
                casterSid = _casterSid;
            }
            /** 获取TargetInfo[子弹目标信息] */
            public ZALSALIO_010_002_Iner_TarInfo getTargetInfo()
            {
                return targetInfo;
            }
            /** 设置TargetInfo[子弹目标信息] */
            public void setTargetInfo(ZALSALIO_010_002_Iner_TarInfo _targetInfo)
            {
                targetInfo = _targetInfo;
            }
            /** 获取BeginPos[开始位置] */
            public Common.Common_MapPos getBeginPos()
            {
                return beginPos;
            }
            /** 设置BeginPos[开始位置] */
            public void setBeginPos(Common.Common_MapPos _beginPos)
            {
                beginPos = _beginPos;
            }
            /** 获取BeginTime[开始时间] */
            public long getBeginTime()
            {
                return beginTime;
            }
            /** 设置BeginTime[开始时间] */
            public void setBeginTime(long _beginTime)
            {
                beginTime = _beginTime;
            }
            /** 获取子弹Buff信息[参见AOC_BULLET_BUFF结构体] */
            public byte[] getBulletBuff()
            {
                return bulletBuff;
            }
            /** 设置子弹Buff信息[参见AOC_BULLET_BUFF结构体] */
            public void setBulletBuff(byte[] _bulletBuff)
            {
                bulletBuff = _bulletBuff;
            }
            public int GetBufSize()
            {
                // 24 of the fixed 32 bytes are bulletId, casterSid and beginTime. beginPos is not
                // asked for its size, so the remaining 8 are all that is counted for it. A target
                // with a 4-byte info block (4 + 4 + 4 = 12) and no buff give 32 + 12 + 4 = 48.
                int retSize = 0;
                retSize += 32;
                retSize += targetInfo.GetBufSize();
                retSize += 4 + (bulletBuff == null ? 0 : bulletBuff.Length);
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The same sum as GetBufSize plus 2 order bytes.
                int retSize = 0;
                retSize += 34;
                retSize += targetInfo.GetBufSize();
                retSize += 4 + (bulletBuff == null ? 0 : bulletBuff.Length);
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                bulletId = _buf.getLong();
                casterSid = _buf.getLong();
                // The nested readers consume their own bytes from the same buffer, so they must
                // run at this point, matching the order in PutUnzipBuf.
                targetInfo.ReadUnzipBuf(_buf);
                beginPos.ReadUnzipBuf(_buf);
                beginTime = _buf.getLong();
                bulletBuff = _buf.getByteBuffer();
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putLong(bulletId);
                _buf.putLong(casterSid);
                targetInfo.PutUnzipBuf(_buf);
                beginPos.PutUnzipBuf(_buf);
                _buf.putLong(beginTime);
                _buf.putByteBuffer(bulletBuff);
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
                // Expects the body without order bytes, starting at bulletId.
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
