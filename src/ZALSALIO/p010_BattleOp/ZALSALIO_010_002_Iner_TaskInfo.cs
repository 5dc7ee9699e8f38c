/*
 * Serializes a task id together with a variable-length list of target entries. Each entry goes out
 * as a 4-byte size prefix followed by that entry's own body. On reading, the prefix sets the
 * buffer position after each entry, so the next entry starts at the offset the writer declared.
 * Both order bytes are 0. The list is shared with callers through getDealTargetList, and
 * ReadUnzipBuf appends to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗中的内部数据结构体
    public class ZALSALIO_010_002_Iner_TaskInfo : ALBasicProtocolPack._IALProtocolStructure {
        //任务的Id
        private long taskId;
        //持续任务的当前组的目标列表
        private List<ZALSALIO_010_002_Iner_TaskTarget> DealTargetList;

        public ZALSALIO_010_002_Iner_TaskInfo() {
            taskId = 0;
            DealTargetList = new List<ZALSALIO_010_002_Iner_TaskTarget>();
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            return 0;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 0;
        }

        //获取任务的Id
        public long getTaskId() {
            return taskId;
        }

        //设置任务的Id
        public void setTaskId(long _taskId) {
            taskId = _taskId;
        }

        //获取持续任务的当前组的目标列表
        public List<ZALSALIO_010_002_Iner_TaskTarget> getDealTargetList() {
            // Returns the live list, so any changes a caller makes to it are what the next write
            // serializes.
            return DealTargetList;
        }

        //添加持续任务的当前组的目标列表
        public void addDealTargetList(ZALSALIO_010_002_Iner_TaskTarget _DealTargetList) {
            // Entries must be non-null, because GetBufSize and PutUnzipBuf call methods on each
            // one.
            DealTargetList.Add(_DealTargetList);
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //long taskId;
            iSize += 8;
            //持续任务的当前组的目标列表
            iSize += 2;
            // Counts 8 for the id, 2 for the count, then 4 plus the entry's own size per entry.
            // Two entries of 10 and 18 bytes give 8 + 2 + 14 + 22 = 46.
            for (Int32 i = 0; i < DealTargetList.Count; ++i) {
                iSize += 4 + DealTargetList[i].GetBufSize();
            }
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            iSize = iSize + 8 + 2;
            //消息包头长度
            iSize += 2;
            // This is the same sum as GetBufSize plus the two order bytes, so the result equals
            // GetBufSize() + 2, which is 48 in the two-entry example.
            for (Int32 i = 0; i < DealTargetList.Count; ++i) {
                //尺寸记录4字节
                iSize += 4 + DealTargetList[i].GetBufSize();
            }
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            taskId = _buf.getLong();
            // The count is a signed 16-bit value, and a count of 0 or less skips the loop without
            // reading any entries.
            Int16 DealTargetList_Size = _buf.getShort();
            for (Int16 j = 0; j < DealTargetList_Size; ++j) {
                ZALSALIO_010_002_Iner_TaskTarget DealTargetList_Element = new ZALSALIO_010_002_Iner_TaskTarget();
                //获取尺寸
                int DealTargetList_ElementSize = _buf.getInt();
                //记录当前的位置
                int iCurPosBak = _buf.getCurPos();
                DealTargetList_Element.ReadUnzipBuf(_buf);
                // Jumps to the end declared by the size prefix rather than where the entry's
                // reader stopped. This keeps the next entry aligned even if the reader consumed
                // more or fewer bytes than the prefix states.
                _buf.setPosition(iCurPosBak + DealTargetList_ElementSize);
                // Entries are appended to the existing list, which is not cleared first. Reading
                // into an object that already holds entries therefore adds to them.
                DealTargetList.Add(DealTargetList_Element);
            }
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            _buf.putLong(taskId);
            // The count is cast to Int16 to fill the 2 bytes the size methods reserve for it.
            _buf.putShort((Int16)DealTargetList.Count);
            for (int DealTargetList_Index = 0; DealTargetList_Index < DealTargetList.Count; ++DealTargetList_Index) {
                // The size prefix is the entry's GetBufSize, which ReadUnzipBuf uses to find where
                // the next entry begins.
                _buf.putInt(DealTargetList[DealTargetList_Index].GetBufSize());
                DealTargetList[DealTargetList_Index].PutUnzipBuf(_buf);
            }
        }

        //制作完整的消息包内容
        public byte[] makeFullPackage() {
            //获取消息包的体尺寸
            Int32 iBufSize = this.GetBufSize() + 2;
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置消息头
            _buf.put(0);
            _buf.put(0);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            // The result holds the two zero order bytes followed by the id, count and prefixed
            // entries.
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
            // Returns the body with no order bytes, the form readPackage(byte[]) decodes.
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            // Decoding appends to DealTargetList, so a fresh object gives a list holding only the
            // decoded entries.
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_010_002_Iner_TaskInfo

}//namespace ZALSALIO.p010_BattleOp
