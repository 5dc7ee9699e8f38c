/*
 * Returns an int errCode, a long recordId and a string sRecord as message 3/2. The body follows
 * that order in both directions: 4 bytes, 8 bytes, then the string in whatever form putString
 * produces. The fixed part takes 12 bytes, and the string adds a size taken from
 * ALProtocolCommon.GetStringBufSize for its current value. makeFullPackage prefixes the bytes 3
 * and 2, and readPackage expects the body alone.
 */
using UnityEngine;

namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_003_002_RetNormalBattleRecordDetail : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Written first as a 4-byte int. It defaults to 0.
        /// </summary>
        private int errCode;
        private long recordId;
        /// <summary>
        /// Starts as an empty string, so sizing and writing work before setSRecord is called. It is
        /// the only field whose size varies.
        /// </summary>
        private string sRecord;

        public ZALSALIO_003_002_RetNormalBattleRecordDetail()
        {
            this.errCode = 0;
            this.recordId = 0;
            this.sRecord = string.Empty;
        }

        ///<summary>
        /// 协议号主键
        ///</summary>
        public byte getMainOrder()
        {
            return 3;
        }
         
        ///<summary>
        /// 协议号副键
        ///</summary>
        public byte getSubOrder()
        {
            return 2;
        }

		///<summary>
        /// 设置字段：errCode
        ///</summary>
        public int getErrCode()
        {
            return this.errCode;
        }

		///<summary>
        /// 设置字段：errCode
        ///</summary>
        public void setErrCode(int _errCode)
        {
            this.errCode = _errCode;
        }
		///<summary>
        /// 设置字段：recordId
        ///</summary>
        public long getRecordId()
        {
            return this.recordId;
        }

		///<summary>
        /// 设置字段：recordId
        ///</summary>
        public void setRecordId(long _recordId)
        {
            this.recordId = _recordId;
        }
		///<summary>
        /// 设置字段：sRecord
        ///</summary>
        public string getSRecord()
        {
            return this.sRecord;
        }

		///<summary>
        /// 设置字段：sRecord
        ///</summary>
        public void setSRecord(string _sRecord)
        {
            this.sRecord = _sRecord;
        }

        /// <summary>
        /// Body size: a fixed part for errCode and recordId plus the variable size of the string.
        /// </summary>
        public int GetBufSize()
        {
            int ilRet = 0;

            // 12 = 4 bytes for the int errCode + 8 bytes for the long recordId.
            ilRet += 12;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(sRecord);
            
            return ilRet;
        }

        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            // 1 + 1 + 12 + the string size. For example, a string that encodes to 50 bytes gives
            // 64.
            ilRet += 12;
            ilRet += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize(sRecord);
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// The order is errCode, recordId, sRecord. It must match PutUnzipBuf, because the int
			// and the long differ in width and a mismatch would shift every later byte.
			errCode = _buf.getInt();
			recordId = _buf.getLong();
			sRecord = _buf.getString();
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// Writes in the same order that ReadUnzipBuf reads: the int, then the long, then the
			// string.
			_buf.putInt(errCode);
			_buf.putLong(recordId);
			_buf.putString(sRecord);
            
        }

        public byte[] makeFullPackage()
        {
            // The allocation depends on the current sRecord, so set it before building the
            // package.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(3);

			//协议号副键

            buf.put(2);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer is ignored and nothing is written.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(3);
            
			//协议号副键

            _recBuf.put(2);
            
            //协议体
            PutUnzipBuf(_recBuf);
        }
        
        public byte[] makePackage()
        {
            int packBufSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议体
            PutUnzipBuf(buf);

            return buf.getBuf();
        }

        /// <summary>
        /// The array must start at errCode, with no code bytes before it.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf inRecBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(inRecBuf);
        }

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			ReadUnzipBuf(_buf);
        }
        
    }
}
