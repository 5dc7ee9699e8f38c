///////////////
/// 
/// -002_015_OnLeaveMatchTeam
/// 
/// @involve-
/// ZALSALIO_002_015_OnLeaveMatchTeam{AlaModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_015_OnLeaveMatchTeam : ALBasicProtocolPack._IALProtocolStructure{


				/// <summary>
				/// This is the only body field, sent as 8 bytes. It is 0 until it is set or read.
				/// </summary>
				private long teamId;


				public ZALSALIO_002_015_OnLeaveMatchTeam(){
						teamId = 0;
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)15;
				}


				public long getTeamId(){
						return this.teamId;
				}
				public void setTeamId(long _teamId){
						this.teamId = _teamId;
				}


				public int GetBufSize(){
						int bufSize = 0;
						bufSize += 8;
						return bufSize;
				}
				/// <summary>
				/// 10 = 8 body bytes + the two order bytes, 2 and 15.
				/// </summary>
				public int GetFullPackBufSize(){
						int bufSize = 10;
						return bufSize;
				}



				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						this.teamId = _buf.getLong();
				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						_buf.putLong(this.teamId);
				}



				/// <summary>
				/// Allocates GetBufSize() + 2 = 10 bytes, then writes the order bytes ahead of the
				/// 8-byte teamId.
				/// </summary>
				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)15);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				/// <summary>
				/// If the buffer is null, nothing is written. Otherwise the caller's buffer must
				/// have 10 free bytes, since the order bytes and body are both written.
				/// </summary>
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)15);
						this.PutUnzipBuf(_recBuf);
				}
				public byte[] makePackage(){
						int bufSize = GetBufSize();
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				/// <summary>
				/// Reads the first 8 bytes as teamId, so the array has to start at the body, not at
				/// the order bytes.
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
