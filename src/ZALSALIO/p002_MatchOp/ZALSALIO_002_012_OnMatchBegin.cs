///////////////
/// 
/// -002_012_OnMatchBegin
/// 
/// @involve-
/// ZALSALIO_002_012_OnMatchBegin{AlaModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_012_OnMatchBegin : ALBasicProtocolPack._IALProtocolStructure{




				public ZALSALIO_002_012_OnMatchBegin(){
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)12;
				}



				/// <summary>
				/// The message has no fields, so its body is empty and this always returns 0.
				/// </summary>
				public int GetBufSize(){
						int bufSize = 0;
						return bufSize;
				}
				/// <summary>
				/// Only the two order bytes, 2 and 12, are counted.
				/// </summary>
				public int GetFullPackBufSize(){
						int bufSize = 2;
						return bufSize;
				}



				/// <summary>
				/// Consumes no bytes, so anything after the order bytes is left for the caller to
				/// handle.
				/// </summary>
				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

				}



				/// <summary>
				/// The resulting package is just the two order bytes, since PutUnzipBuf writes
				/// nothing.
				/// </summary>
				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)12);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)12);
						this.PutUnzipBuf(_recBuf);
				}
				/// <summary>
				/// Requests a zero-byte buffer, because GetBufSize returns 0 and this form adds no
				/// order bytes.
				/// </summary>
				public byte[] makePackage(){
						int bufSize = GetBufSize();
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				/// <summary>
				/// Wraps the array but reads nothing from it, so the array's contents have no
				/// effect on the instance.
				/// </summary>
				public void readPackage(byte[] _buf){
						ALBasicProtocolPack.ALProtocolBuf ProtocolBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
						this.ReadUnzipBuf(ProtocolBuf);
				}
				public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
						this.ReadUnzipBuf(_buf);
				}

		}
}
