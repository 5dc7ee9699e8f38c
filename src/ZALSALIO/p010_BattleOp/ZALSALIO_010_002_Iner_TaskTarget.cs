/*
 * Holds a target type and a byte array, serialized as a 4-byte int followed by the array. The
 * array is written through putByteBuffer and read back through getByteBuffer. The size methods
 * count the array as a 4-byte length plus its bytes, treating null as empty. Both order bytes are
 * 0, and TaskInfo writes each of these entries inside its size-prefixed list.
 */
using System;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp {
    //战斗中的内部数据结构体
    public class ZALSALIO_010_002_Iner_TaskTarget : ALBasicProtocolPack._IALProtocolStructure {
        //目标类型
        private int targetType;
        //目标数据
        private byte[] data;

        public ZALSALIO_010_002_Iner_TaskTarget() {
            targetType = 0;
            data = null;
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            return 0;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 0;
        }

        //获取目标类型
        public int getTargetType() {
            return targetType;
        }

        //设置目标类型
        public void setTargetType(int _targetType) {
            targetType = _targetType;
        }

        //获取目标数据
        public byte[] getData() {
            // Returns the stored array itself, so later changes made through that reference appear
            // in the next write.
            return data;
        }

        //设置目标数据
        public void setData(byte[] _data) {
            // Stores the reference as given. Null is allowed and counts as zero bytes in the size
            // methods.
            data = _data;
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //int targetType;
            iSize += 4;
            //byte[] data;
            iSize += 4 + (data == null? 0:data.Length);
            // 4 for targetType plus 4 plus the array length. A 10-byte array gives 4 + 4 + 10 =
            // 18, and null gives 8.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            iSize = iSize + 4 + 2;
            //消息包头长度
            iSize += 4 + (data == null? 0:data.Length);
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            targetType = _buf.getInt();
            // Replaces data with whatever getByteBuffer returns rather than filling the existing
            // array.
            data = _buf.getByteBuffer();
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            _buf.putInt(targetType);
            _buf.putByteBuffer(data);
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
    }//ZALSALIO_010_002_Iner_TaskTarget

}//namespace ZALSALIO.p010_BattleOp
