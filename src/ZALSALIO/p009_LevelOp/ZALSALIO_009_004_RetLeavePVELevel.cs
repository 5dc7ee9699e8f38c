/*
 * Carries the int result for main order 9, sub order 4, and turns it into bytes or back.
 * PutUnzipBuf and ReadUnzipBuf define the 4-byte body. makePackage emits only that body, while
 * makeFullPackage puts the two order bytes in front of it. readPackage reads a body with no
 * header, so it pairs with makePackage output or with a buffer already positioned past the header.
 */
using System;
using System.Net.Sockets;
using ALBasicProtocolPack;

namespace ZALSALIO.p009_LevelOp {
    /// <summary>
    /// PVE关卡玩法相关的服务器消息结构
    /// </summary>
    public class ZALSALIO_009_004_RetLeavePVELevel : ALBasicProtocolPack._IALProtocolStructure {
        //离开关卡的结果
        private int errorCode;

        public ZALSALIO_009_004_RetLeavePVELevel() {
            errorCode = 0;
        }

        //获取当前类型的主协议号
        public Byte getMainOrder() {
            return 9;
        }

        //获取当前类型的子协议号
        public Byte getSubOrder() {
            return 4;
        }

        //获取离开关卡的结果
        public Int32 getErrorCode() {
            return errorCode;
        }

        //设置离开关卡的结果
        public void setErrorCode(Int32 _errorCode) {
            errorCode = _errorCode;
        }

        //获取不压缩内容总尺寸
        public Int32 GetBufSize() {
            Int32 iSize = 0;
            //int errorCode;
            iSize += 4;
            // The body is a single 4-byte int, so this is always 4.
            return iSize;
        }

        //获取消息完全内容总尺寸
        public Int32 GetFullPackBufSize() {
            int iSize = 0;
            // Fixed at 6: the 4-byte body plus the two order bytes, which is what makeFullPackage
            // writes.
            iSize = iSize + 4 + 2;
            //消息包头长度
            return iSize;
        }

        //读取协议结构的解压缩内容
        public void ReadUnzipBuf(ALProtocolBuf _buf) {
            errorCode = _buf.getInt();
        }

        //将协议结构压缩放置到目标缓冲区
        public void PutUnzipBuf(ALProtocolBuf _buf) {
            _buf.putInt(errorCode);
        }

        //制作完整的消息包内容
        public byte[] makeFullPackage() {
            //获取消息包的体尺寸
            Int32 iBufSize = GetBufSize() + 2;
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置消息头
            _buf.put(9);
            // These two header bytes must match what getMainOrder and getSubOrder return, and they
            // must come before the body.
            _buf.put(4);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }

        //制作完整的消息包内容
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
            if (_recBuf == null) {
                // A null target is skipped: nothing is written and no error is raised.
                return;
            }

            //放置消息头
            _recBuf.put(9);
            _recBuf.put(4);
            //放置协议结构体
            this.PutUnzipBuf(_recBuf);
        }

        //制作不压缩的消息包内容
        public byte[] makePackage() {
            //获取消息包的体尺寸
            int iBufSize = GetBufSize();
            //从池中创建消息包空间
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iBufSize);
            //放置协议结构体
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }

        //从字节数组中解析出协议结构体
        public void readPackage(byte[] _buf) {
            ALBasicProtocolPack.ALProtocolBuf iBuf = new ALProtocolBuf(_buf);
            // ReadUnzipBuf consumes no header bytes, so the array should hold the body alone, as
            // makePackage produces it.
            this.ReadUnzipBuf(iBuf);
        }

        //从字节数组中解析出协议结构体
        public void readPackage(ALProtocolBuf _buf) {
            this.ReadUnzipBuf(_buf);
        }
    }//ZALSALIO_009_004_RetLeavePVELevel

}//namespace ZALSALIO.p009_LevelOp
