using System;
using ALBasicProtocolPack;

namespace OBLANOR.p012_TaskOp
{
    /// <summary>
    /// [C-&gt;S-&gt;GC]发起 请求当前玩家任务活跃度宝箱信息
    /// </summary>
    public class OBLANOR_012_003_ReqTaskActiveBoxInfo : _IALProtocolStructure
    {
        /// <summary>
        /// The body is empty, just like 012_004, so sub-order 3 is the only thing that tells the
        /// two apart.
        /// </summary>
        public OBLANOR_012_003_ReqTaskActiveBoxInfo()
        {
            
        }

        /// <summary>
        /// get main order.
        /// 12
        /// </summary>
        /// <returns>
        /// main order.
        /// </returns>
        public byte getMainOrder()
        {
            // This must match the first header byte written in makeFullPackage.
            return 12;
        }

        /// <summary>
        /// get sub-order.
        /// 3
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            // Sub-order 3 is also used under main order 11, so the two orders must be checked
            // together.
            return 3;
        }

        /// <summary>
        /// get buffer-size of this struct.
        /// </summary>
        /// <returns>
        /// buffer-size.
        /// </returns>
        public int GetBufSize()
        {
            // The body is always empty.
            int _size = 0;
            return _size;
        }

        /// <summary>
        /// get buffer-size of all the package including the main order and sub-order.
        /// </summary>
        /// <returns>
        /// the buffer-size.
        /// </returns>
        public int GetFullPackBufSize()
        {
            // The full package is just the two order bytes.
            int _size = 2; // 2 byte for the length of the main order and sub-order
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // The result is exactly two bytes: 12 then 3.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(12);
            buf.put(3);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and nothing is written.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(12);
            _recBuf.put(3);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // This returns a zero-length body.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // Nothing is consumed from the wrapped array.
            ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            this.ReadUnzipBuf(buf);
        }
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            this.ReadUnzipBuf(_buf);
        }
        #endregion 
    }
}
