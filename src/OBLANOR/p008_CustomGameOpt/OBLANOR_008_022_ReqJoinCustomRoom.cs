using ALBasicProtocolPack;


namespace OBLANOR.p008_CustomGameOpt
{
    /// <summary>
    /// 请求 加入 自定义房间
    /// </summary>
    public class OBLANOR_008_022_ReqJoinCustomRoom : _IALProtocolStructure
    {
        /// <summary>
        /// The room is addressed by a 64-bit id, which takes 8 bytes on the wire.
        /// </summary>
        private long roomId;
        private string password;

        public OBLANOR_008_022_ReqJoinCustomRoom()
        {
            this.roomId = default(long);
            // The password starts as an empty string rather than null, so size and write work on a
            // fresh object.
            this.password = string.Empty;
        }

        /// <summary>
        /// get main order.
        /// 8
        /// </summary>
        /// <returns>
        /// main order.
        /// </returns>
        public byte getMainOrder()
        {
            return 8;
        }

        /// <summary>
        /// get sub-order.
        /// 22
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 22;
        }

        public long getRoomId()
        {
            return this.roomId;
        }
        public void setRoomId(long _roomId)
        {
            this.roomId = _roomId;
        }
        public string getPassword()
        {
            return this.password;
        }
        public void setPassword(string _password)
        {
            this.password = _password;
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
            _size += 8; // the buffer size of field 'roomId'.
            // The string's length-dependent size comes from the library, so it must use the same
            // password that PutUnzipBuf writes, or the allocation will not match the bytes
            // written.
            _size += ALProtocolCommon.GetStringBufSize(this.password);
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
            _size += 8; // the buffer size of field 'roomId'.
            // This equals GetBufSize() + 2. Keep the two in step when a field is added.
            _size += ALProtocolCommon.GetStringBufSize(this.password);
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The read order must mirror PutUnzipBuf: roomId first, then password. Swapping them
            // would misparse every field.
            this.roomId = _buf.getLong();
            this.password = _buf.getString();
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The fixed 8-byte id goes before the variable-length string, so the id always sits at
            // body offset 0.
            _buf.putLong(this.roomId);
            _buf.putString(this.password);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // The size is 2 header bytes plus 8 for the id plus the library's size for the
            // password.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(8);
            buf.put(22);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped silently and nothing is written.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(8);
            _recBuf.put(22);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // This builds the body alone, with no order bytes, for callers that frame the message
            // themselves.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // The array is wrapped, and reading starts at its current position, so it must begin
            // at roomId, not at the order bytes.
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
