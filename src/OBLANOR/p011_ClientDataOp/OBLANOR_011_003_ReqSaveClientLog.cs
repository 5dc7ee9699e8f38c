using System;
using ALBasicProtocolPack;

namespace OBLANOR.p011_ClientDataOp
{
    /// <summary>
    /// [C--&gt;S--&gt;GC]发起 请求保存客户端日志
    /// </summary>
    public class OBLANOR_011_003_ReqSaveClientLog : _IALProtocolStructure
    {
        /// <summary>
        /// The whole log is sent as one string, so its wire size grows with its length.
        /// </summary>
        private string logTxt;

        public OBLANOR_011_003_ReqSaveClientLog()
        {
            // The log starts as an empty string rather than null.
            this.logTxt = string.Empty;
        }

        /// <summary>
        /// get main order.
        /// 11
        /// </summary>
        /// <returns>
        /// main order.
        /// </returns>
        public byte getMainOrder()
        {
            return 11;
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
            return 3;
        }

        public string getLogTxt()
        {
            return this.logTxt;
        }
        public void setLogTxt(string _logTxt)
        {
            this.logTxt = _logTxt;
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
            // The size depends on the current text, so it must be taken after setLogTxt and before
            // the write.
            _size += ALProtocolCommon.GetStringBufSize(this.logTxt);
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
            // This equals GetBufSize() + 2.
            _size += ALProtocolCommon.GetStringBufSize(this.logTxt);
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The body is a single string with nothing after it.
            this.logTxt = _buf.getString();
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Changing logTxt between sizing and writing would make the allocated size and the
            // bytes written disagree.
            _buf.putString(this.logTxt);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // The size is the 2 header bytes, 11 and 3, plus the library's size for the string.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(11);
            buf.put(3);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">the in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped silently and no log is sent.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(11);
            _recBuf.put(3);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The buffer is sized from the current text, so a longer log allocates a larger
            // buffer.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // The array must start at the string, because no header is skipped.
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
