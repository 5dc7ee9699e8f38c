using System;
using ALBasicProtocolPack;

namespace OBLANOR.p012_TaskOp
{
    /// <summary>
    /// [C-&gt;S-&gt;GC]发起 请求领取任务奖励
    /// </summary>
    public class OBLANOR_012_002_ReqPickUpTaskPrize : _IALProtocolStructure
    {
        /// <summary>
        /// The task instance is named by one 64-bit id.
        /// </summary>
        private long instanceId;

        public OBLANOR_012_002_ReqPickUpTaskPrize()
        {
            // The id defaults to 0 until the caller sets it.
            this.instanceId = default(long);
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
            return 12;
        }

        /// <summary>
        /// get sub-order.
        /// 2
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 2;
        }

        public long getInstanceId()
        {
            return this.instanceId;
        }
        public void setInstanceId(long _instanceId)
        {
            this.instanceId = _instanceId;
        }
        /// <summary>
        /// get buffer-size of this struct.
        /// </summary>
        /// <returns>
        /// buffer-size.
        /// </returns>
        public int GetBufSize()
        {
            int _size = 0;
            // The body is always exactly 8 bytes.
            _size += 8; // the buffer size of field 'instanceId'.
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
            int _size = 2; // 2 byte for the length of the main order and sub-order
            // The full package is 2 + 8 = 10 bytes.
            _size += 8; // the buffer size of field 'instanceId'.
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The only field, read as one 8-byte long.
            this.instanceId = _buf.getLong();
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The id fills the whole body, from offset 0 to 7.
            _buf.putLong(this.instanceId);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This allocates 10 bytes: 12, 2, then the id.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(12);
            buf.put(2);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped silently, so no claim is sent.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(12);
            _recBuf.put(2);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The body alone is 8 bytes.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // The array must start at the id, because no header is skipped.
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
