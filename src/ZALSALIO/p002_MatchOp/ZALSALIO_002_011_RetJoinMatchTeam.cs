///////////////
/// 
/// -002_011_RetJoinMatchTeam
/// 
/// @involve-
/// ZALSALIO_002_011_RetJoinMatchTeam{AlaModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_011_RetJoinMatchTeam : ALBasicProtocolPack._IALProtocolStructure{


				/// <summary>
				/// This is the only body field. It goes on the wire as 4 bytes and stays 0 until it
				/// is set or read.
				/// </summary>
				private int errorCode;


				public ZALSALIO_002_011_RetJoinMatchTeam(){
						errorCode = 0;
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)11;
				}


				public int getErrorCode(){
						return this.errorCode;
				}
				public void setErrorCode(int _errorCode){
						this.errorCode = _errorCode;
				}


				public int GetBufSize(){
						int bufSize = 0;
						bufSize += 4;
						return bufSize;
				}
				/// <summary>
				/// 6 is the 4-byte body plus the two order bytes, 2 and 11, that the full-package
				/// forms write first.
				/// </summary>
				public int GetFullPackBufSize(){
						int bufSize = 6;
						return bufSize;
				}



				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						this.errorCode = _buf.getInt();
				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						_buf.putInt(this.errorCode);
				}



				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)11);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				/// <summary>
				/// Writes the order bytes and the body into a buffer the caller owns. A null buffer
				/// returns without writing anything. Otherwise the caller must leave room for
				/// GetFullPackBufSize() bytes.
				/// </summary>
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)11);
						this.PutUnzipBuf(_recBuf);
				}
				public byte[] makePackage(){
						int bufSize = GetBufSize();
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				/// <summary>
				/// Expects the body alone, without the two order bytes, because ReadUnzipBuf starts
				/// reading straight at errorCode.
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
