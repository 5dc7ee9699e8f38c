/*
 * Packs four kill-related int counters into a fixed 16-byte body and reads them back in the same
 * order. Both order bytes are 0. makeFullPackage puts two zero bytes in front of the body,
 * makePackage writes the body alone, and the readPackage overloads decode a body with no header.
 * The setters store any int as given, negatives included, with no range checks.
 */
using System;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗中的内部数据结构体
    public class ZALSALIO_010_002_Iner_DataAnalysis : ALBasicProtocolPack._IALProtocolStructure {
        //总击杀数
        private int totalKillNum;
        //总击杀英雄
        private int totalHeroKill;
        //总击杀次数
        private int totalKillDie;
        //总击杀巨兽
        private int totalDragonKill;

        public ZALSALIO_010_002_Iner_DataAnalysis() {
            totalKillNum = 0;
            totalHeroKill = 0;
            totalKillDie = 0;
            totalDragonKill = 0;
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            // Both orders are zero, the same values the full-package methods write as the header.
            return 0;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 0;
        }

        //获取总击杀数
        public int getTotalKillNum() {
            return totalKillNum;
        }

        //设置总击杀数
        public void setTotalKillNum(int _totalKillNum) {
            totalKillNum = _totalKillNum;
        }

        //获取总击杀英雄
        public int getTotalHeroKill() {
            return totalHeroKill;
        }

        //设置总击杀英雄
        public void setTotalHeroKill(int _totalHeroKill) {
            totalHeroKill = _totalHeroKill;
        }

        //获取总击杀次数
        public int getTotalKillDie() {
            return totalKillDie;
        }

        //设置总击杀次数
        public void setTotalKillDie(int _totalKillDie) {
            totalKillDie = _totalKillDie;
        }

        //获取总击杀巨兽
        public int getTotalDragonKill() {
            return totalDragonKill;
        }

        //设置总击杀巨兽
        public void setTotalDragonKill(int _totalDragonKill) {
            totalDragonKill = _totalDragonKill;
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //int totalKillNum;
            iSize += 4;
            //int totalHeroKill;
            iSize += 4;
            //int totalKillDie;
            iSize += 4;
            //int totalDragonKill;
            iSize += 4;
            // Four ints of 4 bytes each make 16 bytes.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            // Adding the two order bytes gives 16 + 2 = 18.
            iSize = iSize + this.GetBufSize() + 2;
            //消息包头长度
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            // The read order is totalKillNum, totalHeroKill, totalKillDie, totalDragonKill, the
            // same as in PutUnzipBuf. Because all four share a type, a mismatch would swap
            // counters without raising any error.
            totalKillNum = _buf.getInt();
            totalHeroKill = _buf.getInt();
            totalKillDie = _buf.getInt();
            totalDragonKill = _buf.getInt();
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            // This write order is the wire layout that ReadUnzipBuf and GetBufSize both depend on.
            _buf.putInt(totalKillNum);
            _buf.putInt(totalHeroKill);
            _buf.putInt(totalKillDie);
            _buf.putInt(totalDragonKill);
        }

        //制作完整的消息包内容
        public byte[] makeFullPackage() {
            //获取消息包的体尺寸
            Int32 iBufSize = this.GetBufSize() + 2;
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置消息头
            _buf.put(0);
            // The two header bytes come first and the body follows, so a reader of the full
            // package must skip two bytes before calling ReadUnzipBuf.
            _buf.put(0);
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
            _recBuf.put(0);
            _recBuf.put(0);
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
            // Returns the 16-byte body with no header.
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            // ReadUnzipBuf reads no header, so the array must start directly with totalKillNum.
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_010_002_Iner_DataAnalysis

}//namespace ZALSALIO.p010_BattleOp
