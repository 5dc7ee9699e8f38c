/*
 * Carries a battle logic time, the id of a dead unit and a preceding random seed as three longs
 * under main order 10, sub order 8. The body is a fixed 24 bytes, written and read in that field
 * order. makeFullPackage puts the order bytes 10 and 8 in front of it, and makePackage emits the
 * body alone. readPackage expects a body without those header bytes.
 */
using System;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗玩法相关的服务器消息结构
    public class ZALSALIO_010_008_BattleTickDieCheck : ALBasicProtocolPack._IALProtocolStructure {
        //战斗逻辑时间
        private long tickTime;
        //死亡单位Id
        private long dieSid;
        //前导随机种子
        private long preRandSeed;

        public ZALSALIO_010_008_BattleTickDieCheck() {
            tickTime = 0;
            dieSid = 0;
            preRandSeed = 0;
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            // Main order 10 and sub order 8 must match the header bytes written by both
            // makeFullPackage overloads.
            return 10;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 8;
        }

        //获取战斗逻辑时间
        public long getTickTime() {
            return tickTime;
        }

        //设置战斗逻辑时间
        public void setTickTime(long _tickTime) {
            tickTime = _tickTime;
        }

        //获取死亡单位Id
        public long getDieSid() {
            return dieSid;
        }

        //设置死亡单位Id
        public void setDieSid(long _dieSid) {
            dieSid = _dieSid;
        }

        //获取前导随机种子
        public long getPreRandSeed() {
            return preRandSeed;
        }

        //设置前导随机种子
        public void setPreRandSeed(long _preRandSeed) {
            preRandSeed = _preRandSeed;
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //long tickTime;
            iSize += 8;
            //long dieSid;
            iSize += 8;
            //long preRandSeed;
            iSize += 8;
            // Three longs of 8 bytes each make 24 bytes.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            // Adding the order header gives 24 + 2 = 26.
            iSize = iSize + this.GetBufSize() + 2;
            //消息包头长度
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            // The read order tickTime, dieSid, preRandSeed must mirror PutUnzipBuf. Because all
            // three are longs, a mismatch would decode without error but swap the values.
            tickTime = _buf.getLong();
            dieSid = _buf.getLong();
            preRandSeed = _buf.getLong();
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            _buf.putLong(tickTime);
            _buf.putLong(dieSid);
            _buf.putLong(preRandSeed);
        }

        //制作完整的消息包内容
        public byte[] makeFullPackage() {
            //获取消息包的体尺寸
            Int32 iBufSize = this.GetBufSize() + 2;
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置消息头
            _buf.put(10);
            // The header bytes are 10 then 8, the same as getMainOrder and getSubOrder. The buffer
            // was sized for these two plus the 24-byte body.
            _buf.put(8);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }

        //制作完整的消息包内容
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
            if (_recBuf == null) {
                // Nothing is written when the target is null.
                return;
            }

            //放置消息头
            _recBuf.put(10);
            _recBuf.put(8);
            //放置协议结构体
            this.PutUnzipBuf(_recBuf);
        }

        //制作不压缩的消息包内容
        public byte[] makePackage() {
            //获取消息包的体尺寸
            int iBufSize = this.GetBufSize();
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            // Returns the 24-byte body only, the form readPackage(byte[]) decodes.
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            // Reads in place from the caller's buffer, which must already be past any header
            // bytes.
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_010_008_BattleTickDieCheck

}//namespace ZALSALIO.p010_BattleOp
