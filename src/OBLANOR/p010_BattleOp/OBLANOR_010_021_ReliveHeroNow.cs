using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    /// <summary>
    /// 立即复活角色
    /// </summary>
    public class OBLANOR_010_021_ReliveHeroNow : _IALProtocolStructure
    {
        /// <summary>
        /// clientOpSerialize is sent ahead of the actor id, and both take 8 bytes.
        /// </summary>
        private long clientOpSerialize;
        private long heroActorId;

        public OBLANOR_010_021_ReliveHeroNow()
        {
            this.clientOpSerialize = default(long);
            // Both fields default to 0 until the caller sets them.
            this.heroActorId = default(long);
        }

        /// <summary>
        /// get main order.
        /// 10
        /// </summary>
        /// <returns>
        /// main order.
        /// </returns>
        public byte getMainOrder()
        {
            return 10;
        }

        /// <summary>
        /// get sub-order.
        /// 21
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 21;
        }

        public long getClientOpSerialize()
        {
            return this.clientOpSerialize;
        }
        public void setClientOpSerialize(long _clientOpSerialize)
        {
            this.clientOpSerialize = _clientOpSerialize;
        }
        public long getHeroActorId()
        {
            return this.heroActorId;
        }
        public void setHeroActorId(long _heroActorId)
        {
            this.heroActorId = _heroActorId;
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
            // There are two longs, so the body is always 16 bytes.
            _size += 8; // the buffer size of field 'clientOpSerialize'.
            _size += 8; // the buffer size of field 'heroActorId'.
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
            // The full package is 2 + 8 + 8 = 18 bytes.
            int _size = 2; // 2 byte for the length of the main order and sub-order
            _size += 8; // the buffer size of field 'clientOpSerialize'.
            _size += 8; // the buffer size of field 'heroActorId'.
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The read order must mirror PutUnzipBuf. Both fields are longs, so a swap would go
            // unnoticed in size but would exchange the two values.
            this.clientOpSerialize = _buf.getLong();
            this.heroActorId = _buf.getLong();
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The serial is written first, at body offset 0, and the actor id follows at offset 8.
            _buf.putLong(this.clientOpSerialize);
            _buf.putLong(this.heroActorId);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This allocates 18 bytes: header 10 and 21, then two 8-byte longs.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(10);
            buf.put(21);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and no revive request is written.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(10);
            _recBuf.put(21);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The body alone is 16 bytes, with no order header.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // The array must begin at clientOpSerialize, because the header is not skipped.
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
