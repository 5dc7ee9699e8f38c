/*
 * Holds two display windows for a battle actor, a countdown clock and a timeline. Each window is a
 * show flag plus a start and an end time, serialized in a fixed 34-byte body. Both order bytes are
 * 0, and makeFullPackage still writes them as two zero bytes before the body. PutUnzipBuf and
 * ReadUnzipBuf must keep the same field order, and GetBufSize mirrors that order.
 */
using System;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗中的内部数据结构体
    public class ZALSALIO_010_002_Iner_ActorTipInfo : ALBasicProtocolPack._IALProtocolStructure {
        //是否需要显示倒计时信息
        private bool needShowClock;
        //显示倒计时的的时间
        private long showClockTime;
        //倒计时结束时间
        private long endClockTime;
        //是否需要显示时间轴信息
        private bool needShowTimeline;
        //显示时间轴的时间
        private long showTimelineTime;
        //时间轴结束时间
        private long endTimelineTime;

        public ZALSALIO_010_002_Iner_ActorTipInfo() {
            needShowClock = false;
            showClockTime = 0;
            endClockTime = 0;
            needShowTimeline = false;
            showTimelineTime = 0;
            endTimelineTime = 0;
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            // Both orders are zero, and the full-package methods write these values as two zero
            // header bytes.
            return 0;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 0;
        }

        //获取是否需要显示倒计时信息
        public bool getNeedShowClock() {
            return needShowClock;
        }

        //设置是否需要显示倒计时信息
        public void setNeedShowClock(bool _needShowClock) {
            needShowClock = _needShowClock;
        }

        //获取显示倒计时的的时间
        public long getShowClockTime() {
            return showClockTime;
        }

        //设置显示倒计时的的时间
        public void setShowClockTime(long _showClockTime) {
            showClockTime = _showClockTime;
        }

        //获取倒计时结束时间
        public long getEndClockTime() {
            return endClockTime;
        }

        //设置倒计时结束时间
        public void setEndClockTime(long _endClockTime) {
            endClockTime = _endClockTime;
        }

        //获取是否需要显示时间轴信息
        public bool getNeedShowTimeline() {
            return needShowTimeline;
        }

        //设置是否需要显示时间轴信息
        public void setNeedShowTimeline(bool _needShowTimeline) {
            needShowTimeline = _needShowTimeline;
        }

        //获取显示时间轴的时间
        public long getShowTimelineTime() {
            return showTimelineTime;
        }

        //设置显示时间轴的时间
        public void setShowTimelineTime(long _showTimelineTime) {
            showTimelineTime = _showTimelineTime;
        }

        //获取时间轴结束时间
        public long getEndTimelineTime() {
            return endTimelineTime;
        }

        //设置时间轴结束时间
        public void setEndTimelineTime(long _endTimelineTime) {
            endTimelineTime = _endTimelineTime;
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //bool needShowClock;
            iSize += 1;
            //long showClockTime;
            iSize += 8;
            //long endClockTime;
            iSize += 8;
            //bool needShowTimeline;
            iSize += 1;
            //long showTimelineTime;
            iSize += 8;
            //long endTimelineTime;
            iSize += 8;
            // 1 + 8 + 8 + 1 + 8 + 8 = 34 bytes, since each bool takes one byte and each long
            // eight.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            // Body size plus the two order bytes, so 34 + 2 = 36.
            iSize = iSize + this.GetBufSize() + 2;
            //消息包头长度
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            // Any nonzero byte reads as true, so a stored 2 decodes as true just like 1.
            needShowClock = _buf.get()!=0;
            showClockTime = _buf.getLong();
            endClockTime = _buf.getLong();
            needShowTimeline = _buf.get()!=0;
            showTimelineTime = _buf.getLong();
            // Fields are read in exactly the order PutUnzipBuf writes them. Reordering either side
            // shifts every later field by the size of the moved one.
            endTimelineTime = _buf.getLong();
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            // Each bool is written as one byte, 1 for true and 0 for false, which matches the
            // single byte GetBufSize counts for it.
            _buf.put(needShowClock? (byte)1 : (byte)0);
            _buf.putLong(showClockTime);
            _buf.putLong(endClockTime);
            _buf.put(needShowTimeline? (byte)1 : (byte)0);
            _buf.putLong(showTimelineTime);
            _buf.putLong(endTimelineTime);
        }

        //制作完整的消息包内容
        public byte[] makeFullPackage() {
            //获取消息包的体尺寸
            Int32 iBufSize = this.GetBufSize() + 2;
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置消息头
            _buf.put(0);
            // Both header bytes are 0, matching getMainOrder and getSubOrder. The buffer was sized
            // for these two plus the 34-byte body.
            _buf.put(0);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }

        //制作完整的消息包内容
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
            if (_recBuf == null) {
                // A null target leaves nothing written.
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
            // This is the body only, 34 bytes with no order bytes, and it is the form
            // readPackage(byte[]) decodes.
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            // Reads from the caller's buffer in place, so a containing structure can decode this
            // one as part of its own body.
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_010_002_Iner_ActorTipInfo

}//namespace ZALSALIO.p010_BattleOp
