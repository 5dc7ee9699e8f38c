/*
 * Source File  : InitData/Scripts/GLS2GC_Client/Code/0_BasicOp/WCGLS2GC_001_001_RetBasicInfo.cs
 * Info         : 协议单元，用于分发玩家基础数据
 *                WorldClient > GameLobbyServer至GameClient
 */
using System;
using System.IO;
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp {
    // 结果顺序基础信息

    public class WCGLS2GC_001_001_RetBasicInfo : _IALProtocolStructure {
        
	/// <summary>
	/// Serialized first on the wire as an 8-byte long, so ReadUnzipBuf and PutUnzipBuf must keep
	/// uid before countryIdx.
	/// </summary>
	private 	System.Int64	     uid    ;	// 临时的Uid
	private 	System.Int32	 countryIdx    ;	// 国家ID
	public WCGLS2GC_001_001_RetBasicInfo()	{
		uid                = 0;
		countryIdx         = 0;
	}

	/// <summary>
	/// Main and sub order 1/1 form the two header bytes, but both makeFullPackage overloads write
	/// these values as literals, so changing them here means changing those too.
	/// </summary>
	public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 1; }
	
	public System.Int64 getUid      () { return uid    ; }     public void setUid      (System.Int64 _uid    ) { uid     = _uid    ;}		
	public System.Int32 getCountryIdx() { return countryIdx; }     public void setCountryIdx(System.Int32 _countryIdx) { countryIdx = _countryIdx;}		

        /// <summary>
        /// The payload is 8 bytes for uid plus 4 for countryIdx, giving 12. This must match what
        /// PutUnzipBuf writes.
        /// </summary>
        public int GetBufSize()         {
		int buf_size = 0;
		buf_size += 8; // uid   ;
		buf_size += 4; // countryIdx;
		return buf_size;
        }

        /// <summary>
        /// Adds the two order bytes to the payload, so 12 + 2 = 14 bytes for a full package.
        /// </summary>
        public int GetFullPackBufSize() {
            int buf_size = GetBufSize();
            buf_size += 2; // Order
            return buf_size;
        }

        /// <summary>
        /// Reads only the payload, with no order bytes, so the buffer must already be past any
        /// header. Both readPackage overloads pass their input straight here.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
		uid               = _buf.getLong  (); // uid   ;
		countryIdx        = _buf.getInt   (); // countryIdx;
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
		_buf.putLong  (uid   ); // uid   ;
		_buf.putInt   (countryIdx); // countryIdx;
        }
        /// <summary>
        /// Allocates 14 bytes, writes main order 1 and sub order 1, then the payload.
        /// </summary>
        public byte[] makeFullPackage() {
            int packsize = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(packsize);
            buf.put(1); // main order
            buf.put(1); // sub order
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Appends the header and payload to the caller's buffer. A null buffer is ignored without
        /// error.
        /// </summary>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
            if(_recBuf == null)                                                    { return; }
            _recBuf.put(1); // main order
            _recBuf.put(1); // sub order
            PutUnzipBuf(_recBuf);
        }


        /// <summary>
        /// Writes the payload alone, with no order bytes. This matches what readPackage expects.
        /// </summary>
        public byte[] makePackage() {
            int packsize = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(packsize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void readPackage(byte[] _buf) {
            ALProtocolBuf packet = new ALProtocolBuf(_buf);
            ReadUnzipBuf(packet);
        }

        public void readPackage(ALProtocolBuf _buf) {
            ReadUnzipBuf(_buf);
        }
    }
}
