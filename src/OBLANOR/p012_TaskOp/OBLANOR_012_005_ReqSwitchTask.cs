using ALBasicProtocolPack;

namespace OBLANOR.p012_TaskOp
{
    /// <summary>
    /// 请求切换任务
    /// </summary>
    public class OBLANOR_012_005_ReqSwitchTask : _IALProtocolStructure
    {
        /// <summary>
        /// It has the same layout as the prize claim, 012_002, so sub-order 5 is what makes it a
        /// switch.
        /// </summary>
        private long instanceId;

        public OBLANOR_012_005_ReqSwitchTask()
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
        /// 5
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 5;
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
            // The id fills the whole body.
            _buf.putLong(this.instanceId);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This allocates 10 bytes: 12, 5, then the id.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(12);
            buf.put(5);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">the in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and no switch is requested.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(12);
            _recBuf.put(5);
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
