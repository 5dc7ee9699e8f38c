using ALBasicProtocolPack;

namespace OBLANOR.p010_BattleOp
{
    /// <summary>
    /// 共享屏幕
    /// </summary>
    public class OBLANOR_010_038_ReqSyncView : _IALProtocolStructure
    {
        /// <summary>
        /// All four fields are fixed at 4 bytes: three ints and a float.
        /// </summary>
        private int groupid;
        private int centerX;
        private int centerZ;
        private float scale;

        public OBLANOR_010_038_ReqSyncView()
        {
            this.groupid = default(int);
            this.centerX = default(int);
            this.centerZ = default(int);
            // Scale defaults to 0.0 until the caller sets it.
            this.scale = default(float);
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
        /// 38
        /// </summary>
        /// <returns>
        /// sub-order.
        /// </returns>
        public byte getSubOrder()
        {
            return 38;
        }

        public int getGroupid()
        {
            return this.groupid;
        }
        public void setGroupid(int _groupid)
        {
            this.groupid = _groupid;
        }
        public int getCenterX()
        {
            return this.centerX;
        }
        public void setCenterX(int _centerX)
        {
            this.centerX = _centerX;
        }
        public int getCenterZ()
        {
            return this.centerZ;
        }
        public void setCenterZ(int _centerZ)
        {
            this.centerZ = _centerZ;
        }
        public float getScale()
        {
            return this.scale;
        }
        public void setScale(float _scale)
        {
            this.scale = _scale;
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
            // The body is 4 × 4 = 16 bytes, whatever the values.
            _size += 4; // the buffer size of field 'groupid'.
            _size += 4; // the buffer size of field 'centerX'.
            _size += 4; // the buffer size of field 'centerZ'.
            _size += 4; // the buffer size of field 'scale'.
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
            // The full package is 2 + 16 = 18 bytes.
            int _size = 2; // 2 byte for the length of the main order and sub-order
            _size += 4; // the buffer size of field 'groupid'.
            _size += 4; // the buffer size of field 'centerX'.
            _size += 4; // the buffer size of field 'centerZ'.
            _size += 4; // the buffer size of field 'scale'.
            return _size;
        }

        /// <summary>
        /// read the protocol using buffer.
        /// </summary>
        /// <param name="_buf"> the buffer to read protocol. </param>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            // The read order must mirror PutUnzipBuf: groupid, centerX, centerZ, scale. The first
            // three are all ints, so a reorder would still parse but would mix up the values.
            this.groupid = _buf.getInt();
            this.centerX = _buf.getInt();
            this.centerZ = _buf.getInt();
            // scale is read as a float, not an int. Using getInt here would reinterpret the same 4
            // bytes.
            this.scale = _buf.getFloat();
        }

        /// <summary>
        /// write the protocol to buffer.
        /// </summary>
        /// <param name="_buf"> the buffer used to save the protocol. </param>
        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            // The body offsets are groupid 0, centerX 4, centerZ 8 and scale 12.
            _buf.putInt(this.groupid);
            _buf.putInt(this.centerX);
            _buf.putInt(this.centerZ);
            // The float goes last, at body offset 12.
            _buf.putFloat(this.scale);
        }

        /// <summary>
        /// Create a complete package
        /// </summary>
        public byte[] makeFullPackage()
        {
            // This allocates 18 bytes, starting with 10 and 38.
            int size = this.GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(size);
            buf.put(10);
            buf.put(38);
            this.PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Put the complete package into a buf.(It will include main order and sub order in the buf)
        /// </summary>
        /// <param name="_recBuf">The in and out buf parameter</param>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is skipped silently, so no view is shared.
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(10);
            _recBuf.put(38);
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
            // The array must start at groupid, because no header is skipped.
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
