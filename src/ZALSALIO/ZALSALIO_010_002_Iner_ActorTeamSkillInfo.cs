/*
 * Holds one skill's cooldown values, free-use count, maximum use count and an extension flag, and
 * maps them onto a fixed 29-byte body in ALProtocolBuf. Writer and reader share one field order
 * ending in the one-byte flag, and GetBufSize counts every field, the flag included. makePackage
 * gives the body alone, as readPackage expects it, and makeFullPackage puts the two zero order
 * bytes first.
 */
using ALBasicProtocolPack;

namespace ZALSALIO
{
    namespace p010_BattleOp
    {
        /// <summary> 
        /// 游戏技能信息(扩展技能)
        /// </summary>
        public class ZALSALIO_010_002_Iner_ActorTeamSkillInfo : _IALProtocolStructure
        {
            private long skillId;
            private int cdIndex;
            private int freeUsedTime;
            private float cdTime;
            private float minCdTime;
            private int useMaxNum;
            /// <summary>
            /// Serialized like the other fields: it is the last byte of the body and is counted in
            /// GetBufSize.
            /// </summary>
            private bool isExtSkill;

            public ZALSALIO_010_002_Iner_ActorTeamSkillInfo()
            {
                skillId = (long)(0);
                cdIndex = 0;
                freeUsedTime = 0;
                cdTime = (float)(0);
                minCdTime = (float)(0);
                useMaxNum = 0;
                isExtSkill = false;
            }

            /// <summary>
            /// Zero main and sub order bytes, written by makeFullPackage ahead of the body.
            /// </summary>
            public byte getMainOrder()
            {
                return (byte)(0);
            }

            public byte getSubOrder()
            {
                return (byte)(0);
            }

            /** 获取SkillId[技能ID] */
            public long getSkillId()
            {
                return skillId;
            }
            /** 设置SkillId[技能ID] */
            public void setSkillId(long _skillId)
            {
                skillId = _skillId;
            }
            /** 获取CdIndex[CD时间索引] */
            public int getCdIndex()
            {
                return cdIndex;
            }
            /** 设置CdIndex[CD时间索引] */
            public void setCdIndex(int _cdIndex)
            {
                cdIndex = _cdIndex;
            }
            /** 获取FreeUsedTime[免费释放次数] */
            public int getFreeUsedTime()
            {
                return freeUsedTime;
            }
            /** 设置FreeUsedTime[免费释放次数] */
            public void setFreeUsedTime(int _freeUsedTime)
            {
                freeUsedTime = _freeUsedTime;
            }
            /** 获取CdTime[技能CD时间[当前技能]] */
            public float getCdTime()
            {
                return cdTime;
            }
            /** 设置CdTime[技能CD时间[当前技能]] */
            public void setCdTime(float _cdTime)
            {
                cdTime = _cdTime;
            }
            /** 获取MinCdTime[技能最小CD时间[当前技能]] */
            public float getMinCdTime()
            {
                return minCdTime;
            }
            /** 设置MinCdTime[技能最小CD时间[当前技能]] */
            public void setMinCdTime(float _minCdTime)
            {
                minCdTime = _minCdTime;
            }
            /** 获取UseMaxNum[技能最大使用次数] */
            public int getUseMaxNum()
            {
                return useMaxNum;
            }
            /** 设置UseMaxNum[技能最大使用次数] */
            public void setUseMaxNum(int _useMaxNum)
            {
                useMaxNum = _useMaxNum;
            }
            /** 获取IsExtSkill[是否为外部技能:2016-10-20 19:16(客户端生成字段,服务器端无此字段)] */
            public bool getIsExtSkill()
            {
                return isExtSkill;
            }
            /** 设置IsExtSkill[是否为外部技能:2016-10-20 19:16(客户端生成字段,服务器端无此字段)] */
            public void setIsExtSkill(bool _isExtSkill)
            {
                isExtSkill = _isExtSkill;
            }
            public int GetBufSize()
            {
                // 29 = skillId 8 + cdIndex 4 + freeUsedTime 4 + cdTime 4 + minCdTime 4 + useMaxNum
                // 4 + isExtSkill 1.
                int retSize = 0;
                retSize += 29;
                return retSize;
            }
            public int GetFullPackBufSize()
            {
                // The 29-byte body plus 2 order bytes.
                int retSize = 0;
                retSize += 31;
                return retSize;
            }
            public void ReadUnzipBuf(ALProtocolBuf _buf)
            {
                skillId = _buf.getLong();
                cdIndex = _buf.getInt();
                freeUsedTime = _buf.getInt();
                // The two cooldown values are 4-byte floats, read from the same positions where
                // PutUnzipBuf writes them.
                cdTime = _buf.getFloat();
                minCdTime = _buf.getFloat();
                useMaxNum = _buf.getInt();
                // Any nonzero byte reads as true; PutUnzipBuf only writes 1 or 0.
                isExtSkill = !(_buf.get() == 0);
            }
            public void PutUnzipBuf(ALProtocolBuf _buf)
            {
                _buf.putLong(skillId);
                _buf.putInt(cdIndex);
                _buf.putInt(freeUsedTime);
                _buf.putFloat(cdTime);
                _buf.putFloat(minCdTime);
                _buf.putInt(useMaxNum);
                _buf.put(isExtSkill ? (byte)1 : (byte)0);
            }
            public byte[] makeFullPackage()
            {
                // Leaves room for the 2 order bytes as well, 31 bytes in all.
                int bufferSize = GetBufSize() + 2;
                ALProtocolBuf sendBuf = ALProtocolBuf.allocate(bufferSize);
                sendBuf.put(getMainOrder());
                sendBuf.put(getSubOrder());
                PutUnzipBuf(sendBuf);
                return sendBuf.getBuf();
            }
            public void makeFullPackage(ALProtocolBuf _recBuf)
            {
                // With a null buffer this returns without writing.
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
                // Decoding begins at skillId, so the bytes must not start with order bytes.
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
