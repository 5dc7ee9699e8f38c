using ALBasicProtocolPack;

namespace OBLANOR.p008_CustomGameOpt
{
    /// <summary>
    /// 请求快速 加入 自定义房间
    /// </summary>
    public class OBLANOR_008_021_ReqQuickJoinCustomRoom : _IALProtocolStructure
    {
        /// <summary>
        /// The message has no fields, so the server tells it apart only by its main order 8 and
        /// sub-order 21.
        /// </summary>
        public OBLANOR_008_021_ReqQuickJoinCustomRoom()
        {
            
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
            // This must equal the first byte written by both makeFullPackage overloads, or the
            // header and the reported order will disagree.
            return 8;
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

        /// <summary>
        /// get buffer-size of this struct.
        /// </summary>
        /// <returns>
        /// buffer-size.
        /// </returns>
        public int GetBufSize()
        {
            // The body is empty, so the body size is always zero.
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
            // This is the header only: one byte of main order and one of sub-order.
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
            // With an empty body, the allocated buffer holds exactly the two header bytes, 8 and
            // 21.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(8);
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
            // A null target buffer writes nothing and raises no error, so the caller gets no sign
            // that nothing was sent.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(8);
            _recBuf.put(21);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The result holds no bytes that identify the message, so the caller must supply the
            // orders some other way.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // Nothing is read, so any bytes in the given array are left unconsumed.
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
