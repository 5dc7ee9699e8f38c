/*
 * Serializes an actor id and a list of AI value entries. The list is written as a 16-bit count and
 * then, per entry, a 4-byte size prefix and the entry body. Reading uses each prefix to set the
 * buffer position after its entry and appends to the existing list. The size methods count a flat
 * 12 bytes per entry instead of asking each entry for its size. Both order bytes are 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗中的内部数据结构体
    public class ZALSALIO_010_002_Iner_TeamActorAIValue : ALBasicProtocolPack._IALProtocolStructure {
        //角色Id
        private long actorId;
        //AI值列表
        private List<ZALSALIO_010_002_Iner_ActorAIValueInfo> aiValueList;

        public ZALSALIO_010_002_Iner_TeamActorAIValue() {
            actorId = 0;
            aiValueList = new List<ZALSALIO_010_002_Iner_ActorAIValueInfo>();
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            return 0;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 0;
        }

        //获取角色Id
        public long getActorId() {
            return actorId;
        }

        //设置角色Id
        public void setActorId(long _actorId) {
            actorId = _actorId;
        }

        //获取AI值列表
        public List<ZALSALIO_010_002_Iner_ActorAIValueInfo> getAiValueList() {
            // Returns the live list, so edits made through it change what is serialized next.
            return aiValueList;
        }

        //添加AI值列表
        public void addAiValueList(ZALSALIO_010_002_Iner_ActorAIValueInfo _aiValueList) {
            // Appends without checks. Entries must be non-null because PutUnzipBuf calls methods
            // on each one.
            aiValueList.Add(_aiValueList);
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //long actorId;
            iSize += 8;
            //AI值列表
            iSize += 2 + aiValueList.Count * 12;
            // Counts 8 for the id, 2 for the count and a flat 12 per entry, so three entries give
            // 8 + 2 + 36 = 46.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            iSize = iSize + 8 + 2;
            //消息包头长度
            iSize += 2 + aiValueList.Count * 12;
            // Uses the same terms as GetBufSize plus the two order bytes, so it equals
            // GetBufSize() + 2, which is 48 for three entries.
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            actorId = _buf.getLong();
            // The count is a signed 16-bit value, and zero or a negative count reads no entries.
            Int16 aiValueList_Size = _buf.getShort();
            for (Int16 j = 0; j < aiValueList_Size; ++j) {
                ZALSALIO_010_002_Iner_ActorAIValueInfo aiValueList_Element = new ZALSALIO_010_002_Iner_ActorAIValueInfo();
                //获取尺寸
                int aiValueList_ElementSize = _buf.getInt();
                //记录当前的位置
                int iCurPosBak = _buf.getCurPos();
                aiValueList_Element.ReadUnzipBuf(_buf);
                // Moves to the end given by the prefix, so the next entry starts at the declared
                // offset whatever the entry's reader consumed.
                _buf.setPosition(iCurPosBak + aiValueList_ElementSize);
                // Entries are appended and the list is not cleared before reading, so existing
                // entries stay.
                aiValueList.Add(aiValueList_Element);
            }
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            _buf.putLong(actorId);
            // The count is cast to Int16 to fill the 2 bytes the size methods reserve for it.
            _buf.putShort((Int16)aiValueList.Count);
            for (int aiValueList_Index = 0; aiValueList_Index < aiValueList.Count; ++aiValueList_Index) {
                // The prefix is the entry's own GetBufSize, which ReadUnzipBuf uses to reposition
                // after the entry.
                _buf.putInt(aiValueList[aiValueList_Index].GetBufSize());
                aiValueList[aiValueList_Index].PutUnzipBuf(_buf);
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
            // Both header bytes are 0, matching getMainOrder and getSubOrder.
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
            // Returns the body with no order bytes, the form readPackage(byte[]) decodes.
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_010_002_Iner_TeamActorAIValue

}//namespace ZALSALIO.p010_BattleOp
