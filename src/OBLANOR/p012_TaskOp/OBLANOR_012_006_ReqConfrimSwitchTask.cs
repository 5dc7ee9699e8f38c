using ALBasicProtocolPack;

namespace OBLANOR.p012_TaskOp
{
    /// <summary>
    /// 请求确认切换任务
    /// </summary>
    public class OBLANOR_012_006_ReqConfrimSwitchTask : _IALProtocolStructure
    {
        /// <summary>
        /// The instance id comes first, then a one-byte accept flag.
        /// </summary>
        private long instanceId;
        private bool isAccept;

        public OBLANOR_012_006_ReqConfrimSwitchTask()
        {
            this.instanceId = default(long);
            // The flag defaults to false, so an unset message carries a decline.
            this.isAccept = default(bool);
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
        /// 6
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 6;
        }

        public long getInstanceId()
        {
            return this.instanceId;
        }
        public void setInstanceId(long _instanceId)
        {
            this.instanceId = _instanceId;
        }
        public bool getIsAccept()
        {
            return this.isAccept;
        }
        public void setIsAccept(bool _isAccept)
        {
            this.isAccept = _isAccept;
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
            // 8 for the id plus 1 for the flag gives a body of 9 bytes.
            _size += 8; // the buffer size of field 'instanceId'.
            _size += 1; // the buffer size of field 'isAccept'.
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
            // The full package is 2 + 9 = 11 bytes.
            _size += 8; // the buffer size of field 'instanceId'.
            _size += 1; // the buffer size of field 'isAccept'.
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The read order must mirror PutUnzipBuf: the 8-byte id, then the flag byte.
            this.instanceId = _buf.getLong();
            // Any nonzero byte reads as accepted.
            this.isAccept = (_buf.get() != 0);
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The id sits at body offset 0 and the flag at offset 8.
            _buf.putLong(this.instanceId);
            // Only 0 or 1 is ever written for the flag.
            _buf.put(this.isAccept ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This allocates 11 bytes, starting with 12 and 6.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(12);
            buf.put(6);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped silently, so no answer is sent.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(12);
            _recBuf.put(6);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The body alone is 9 bytes.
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
