/*
 * Packs a list of ZALSALIO_NormalBattleRecordInfo objects as message 3/1. The body is a 16-bit
 * count followed by each record's own encoding, in list order. PutUnzipBuf writes the count first
 * and then each record, and ReadUnzipBuf reads the count and builds a new record object for each
 * entry. The size is the 2-byte count plus the sum of each record's GetBufSize. makeFullPackage
 * adds the code bytes 3 and 1 in front.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_003_001_RetNormalBattleRecords : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Starts empty. It can only grow, through addRecords or ReadUnzipBuf, because nothing here
        /// removes entries.
        /// </summary>
        private List<ZALSALIO_NormalBattleRecordInfo> records;

        public ZALSALIO_003_001_RetNormalBattleRecords()
        {
            this.records = new List<ZALSALIO_NormalBattleRecordInfo>();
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
            return 1;
        }

		///<summary>
        /// 设置字段：records
        ///</summary>
        public List<ZALSALIO_NormalBattleRecordInfo>  getRecords()
        {
            return this.records;
        }

		///<summary>
        /// 设置字段：records
        ///</summary>
        public void addRecords(ZALSALIO_NormalBattleRecordInfo _records)
        {
            // Adds the given object to the end of the list. Its position decides where it is
            // written in the body.
            this.records.Add(_records);
        }

        public int GetBufSize()
        {
            int ilRet = 0;

            // 2 bytes for the count prefix, so an empty list still gives a 2-byte body and a
            // 4-byte full package.
            ilRet += sizeof(short);
            for (int i = 0; i < this.records.Count; i++)
            {
                // Each record reports its own size, so the total grows with the contents. For
                // example, three records of 10 bytes each give 2 + 30 = 32.
                ilRet += this.records[i].GetBufSize();
            }
            
            return ilRet;
        }

        public int GetFullPackBufSize()
        {
            int ilRet = sizeof(byte) 
                + sizeof(byte);

            ilRet += sizeof(short);
            for (int i = 0; i < this.records.Count; i++)
            {
                ilRet += this.records[i].GetBufSize();
            }
            
            return ilRet;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// The count is read as a short before any record bytes. A count of 0 or less means the
			// loop below runs no times.
			short ret_records_Size = _buf.getShort();
			
			for(int i = 0; i < ret_records_Size; ++i)
			{
			    // A new object is created for each entry, so records read earlier are not
			    // overwritten.
			    ZALSALIO_NormalBattleRecordInfo re = new ZALSALIO_NormalBattleRecordInfo();
				re.ReadUnzipBuf(_buf);
				// New records are appended to whatever the list already holds, so reading twice
				// into the same instance leaves both sets in the list.
				records.Add(re);
			}
            
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
			// The count prefix must come first, because ReadUnzipBuf uses it to know how many
			// records follow.
			_buf.putShort((short)records.Count);
			for(int i = 0; i < records.Count; ++i)
			{
			    records[i].PutUnzipBuf(_buf);
			}
            
        }

        public byte[] makeFullPackage()
        {
            // Sized from the current list, so add every record before building the package.
            int packBufSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(packBufSize);

            //协议头
            buf.put(3);

			//协议号副键

            buf.put(1);
            

            //协议体
            PutUnzipBuf(buf);
            
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // Writes nothing when the buffer is null.
            if (_recBuf == null) return;

            //协议头
            _recBuf.put(3);
            
			//协议号副键

            _recBuf.put(1);
            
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
        /// The array must start at the 2-byte count, not at the code bytes.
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
