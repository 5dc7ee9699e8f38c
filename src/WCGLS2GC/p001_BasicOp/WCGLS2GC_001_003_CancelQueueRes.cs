/*
 * Source File  : InitData/Scripts/GLS2GC_Client/Code/0_BasicOp/WCGLS2GC_001_003_CancelQueueRes.cs
 * Info         : 协议单元，取消服务器状态初始化
 *                WorldClient > GameLobbyServer至GameClient
 */
using System;
using System.IO;
using ALBasicProtocolPack;

namespace WCGLS2GC.p001_BasicOp {
    //  取消服务器状态初始化返回结果

    public class WCGLS2GC_001_003_CancelQueueRes : _IALProtocolStructure {
        
	    /// <summary>
	    /// Travels as a single byte on the wire.
	    /// </summary>
	    private 	System.Boolean	     res    ;	// 真取消完成， 假取消还在状态中
	
	    public WCGLS2GC_001_003_CancelQueueRes()	{
		    res                = false;
	    }

	    /// <summary>
	    /// The header for this unit is main order 1, sub order 3, which makeFullPackage also writes
	    /// as literals.
	    /// </summary>
	    public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 3; }
	
	    public System.Boolean getRes() { return res; }     public void setRes(System.Boolean _res) { res = _res;}		

        /// <summary>
        /// The only field, the flag, takes 1 byte, so a full package with its two order bytes is 3
        /// bytes.
        /// </summary>
        public int GetBufSize()         {
		    int buf_size = 0;
		    buf_size += 1; // res   ;
		    return buf_size;
        }

        public int GetFullPackBufSize() {
            int buf_size = GetBufSize();
            buf_size += 2; // Order
            return buf_size;
        }

        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
		    // Any nonzero byte reads as true; only 0 reads as false.
		    res               = _buf.get    () == 0 ? false : true; // res   ;
        }

        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
		    // Writes the flag as exactly 1 for true or 0 for false.
		    _buf.put    ((Byte)(res ? 1 : 0)); // res   ;
        }
        /// <summary>
        /// For example, res true gives the three bytes 1, 3, 1.
        /// </summary>
        public byte[] makeFullPackage() {
            int packsize = GetBufSize() + 2;
            ALProtocolBuf buf = ALProtocolBuf.allocate(packsize);
            buf.put(1); // main order
            buf.put(3); // sub order
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
            // A null buffer is ignored without error; otherwise the header and flag are appended
            // to it.
            if(_recBuf == null)                                                    { return; }
            _recBuf.put(1); // main order
            _recBuf.put(3); // sub order
            PutUnzipBuf(_recBuf);
        }


        public byte[] makePackage() {
            int packsize = GetBufSize();
            ALProtocolBuf buf = ALProtocolBuf.allocate(packsize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Expects only the payload byte, so a full package must have its two order bytes skipped
        /// before this call.
        /// </summary>
        public void readPackage(byte[] _buf) {
            ALProtocolBuf packet = new ALProtocolBuf(_buf);
            ReadUnzipBuf(packet);
        }

        public void readPackage(ALProtocolBuf _buf) {
            ReadUnzipBuf(_buf);
        }
    }
}
