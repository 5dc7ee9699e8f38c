using System;
using ALBasicProtocolPack;

namespace OBLANOR.p008_CustomGameOpt
{
    /// <summary>
    /// [C--&gt;S--&gt;GC]发起 请求开始/进行自定义地图编辑
    /// </summary>
    public class OBLANOR_008_023_ReqNotifyEditStateOnCustom : _IALProtocolStructure
    {
        /// <summary>
        /// The flag goes on the wire as one byte: 1 for true, 0 for false.
        /// </summary>
        private bool isEditing;

        public OBLANOR_008_023_ReqNotifyEditStateOnCustom()
        {
            // The flag starts false, so a fresh message reports that no edit is under way.
            this.isEditing = default(bool);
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
        /// 23
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 23;
        }

        public bool getIsEditing()
        {
            return this.isEditing;
        }
        public void setIsEditing(bool _isEditing)
        {
            this.isEditing = _isEditing;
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
            // A bool takes exactly one byte here, so the body is always 1 byte.
            _size += 1; // the buffer size of field 'isEditing'.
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
            // Header of 2 plus a 1-byte body makes a full package of 3 bytes.
            int _size = 2; // 2 byte for the length of the main order and sub-order
            _size += 1; // the buffer size of field 'isEditing'.
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // Any nonzero byte reads as true, not just 1, so decoding is more lenient than
            // encoding.
            this.isEditing = (_buf.get() != 0);
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // Writing only 0 or 1 keeps the byte readable by any reader that tests for nonzero.
            _buf.put(this.isEditing ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This gives 1 + 2 = 3 bytes: 8, 23, then the flag byte.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(8);
            buf.put(23);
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
            _recBuf.put(8);
            _recBuf.put(23);
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Create a package
        /// </summary>
        public byte[] makePackage()
        {
            // The body is just the single flag byte.
            int size = this.GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        #region ALProtocolStructure 成员 --------------

        public void readPackage(byte[] _buf)
        {
            // The array must start at the flag byte, because no header is skipped here.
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
