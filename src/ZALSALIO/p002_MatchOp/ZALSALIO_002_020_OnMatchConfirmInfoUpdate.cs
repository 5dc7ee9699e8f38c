/*
 * Serializes a message holding a 64-bit expiredTime and two separate lists, A and B, of player
 * entries that each encode themselves. The body runs in this order: expiredTime (8 bytes), list
 * A's 2-byte count and entries, then list B's 2-byte count and entries. The reader consumes the
 * same sequence, so all of A must be read before B's count is reached. The size methods add up the
 * same parts so the package builders allocate to fit, and the full forms prefix the order bytes 2
 * and 20.
 */
using System;
using System.Collections.Generic;



///////////////
/// 
/// -002_020_OnMatchConfirmInfoUpdate
/// 
/// @involve-
/// ZALSALIO_002_020_OnMatchConfirmInfoUpdate{AlaModel}
/// ZALSALIO_MatchPlayerInfo{AspectsModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_020_OnMatchConfirmInfoUpdate : ALBasicProtocolPack._IALProtocolStructure{


				/// <summary>
				/// This value is only stored and copied to and from the wire. Nothing in this class
				/// compares it with a clock.
				/// </summary>
				private long expiredTime;
				private System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo> playerListA;
				private System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo> playerListB;


				public ZALSALIO_002_020_OnMatchConfirmInfoUpdate(){
						expiredTime = 0;
						playerListA = new System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo>();
						playerListB = new System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo>();
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)20;
				}


				public long getExpiredTime(){
						return this.expiredTime;
				}
				public void setExpiredTime(long _expiredTime){
						this.expiredTime = _expiredTime;
				}
				public System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo> getPlayerListA(){
						return this.playerListA;
				}
				public void addPlayerListA(Common.ZALSALIO_MatchPlayerInfo _playerListA){
						this.playerListA.Add(_playerListA);
				}
				public System.Collections.Generic.List<Common.ZALSALIO_MatchPlayerInfo> getPlayerListB(){
						return this.playerListB;
				}
				public void addPlayerListB(Common.ZALSALIO_MatchPlayerInfo _playerListB){
						this.playerListB.Add(_playerListB);
				}


				/// <summary>
				/// With both lists empty, the result is 8 + 2 + 2 = 12. For example, if A holds two
				/// 6-byte entries and B holds one, the result is 8 + 2 + 12 + 2 + 6 = 30.
				/// </summary>
				public int GetBufSize(){
						int bufSize = 0;
						bufSize += 8;
						bufSize += 2;
						for (int i=0; i<this.playerListA.Count; i++) {
								bufSize += this.playerListA[i].GetBufSize();
						}
						bufSize += 2;
						for (int j=0; j<this.playerListB.Count; j++) {
								bufSize += this.playerListB[j].GetBufSize();
						}
						return bufSize;
				}
				public int GetFullPackBufSize(){
						// Starts at 10 because the two order bytes are folded in with the 8-byte
						// expiredTime. The result stays GetBufSize() + 2, for example 14 when both
						// lists are empty.
						int bufSize = 10;
						bufSize += 2;
						for (int i=0; i<this.playerListA.Count; i++) {
								bufSize += this.playerListA[i].GetBufSize();
						}
						bufSize += 2;
						for (int j=0; j<this.playerListB.Count; j++) {
								bufSize += this.playerListB[j].GetBufSize();
						}
						return bufSize;
				}



				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						this.expiredTime = _buf.getLong();
						// A's count comes right after expiredTime. Its entries must consume
						// exactly as many bytes as were written, or B's count is read from the
						// wrong place.
						short playerListASize = _buf.getShort();
						for (int i=0; i<playerListASize; i++) {
								Common.ZALSALIO_MatchPlayerInfo subInfo = new Common.ZALSALIO_MatchPlayerInfo();
								subInfo.ReadUnzipBuf(_buf);
								this.playerListA.Add(subInfo);
						}
						// B's count sits after all of A's entry bytes, which is why it can only be
						// read once A's loop finishes.
						short playerListBSize = _buf.getShort();
						// Entries are appended to the existing lists, so an instance that is read
						// twice holds the results of both reads.
						for (int j=0; j<playerListBSize; j++) {
								Common.ZALSALIO_MatchPlayerInfo subInfo = new Common.ZALSALIO_MatchPlayerInfo();
								subInfo.ReadUnzipBuf(_buf);
								this.playerListB.Add(subInfo);
						}
				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						_buf.putLong(this.expiredTime);
						// Each count is cast to short, keeping only its low 16 bits, so each list
						// round-trips only up to 32767 entries.
						_buf.putShort((short)this.playerListA.Count);
						for (int i=0; i<this.playerListA.Count; i++) {
								this.playerListA[i].PutUnzipBuf(_buf);
						}
						_buf.putShort((short)this.playerListB.Count);
						for (int j=0; j<this.playerListB.Count; j++) {
								this.playerListB[j].PutUnzipBuf(_buf);
						}
				}



				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)20);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)20);
						this.PutUnzipBuf(_recBuf);
				}
				public byte[] makePackage(){
						int bufSize = GetBufSize();
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				public void readPackage(byte[] _buf){
						ALBasicProtocolPack.ALProtocolBuf ProtocolBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
						this.ReadUnzipBuf(ProtocolBuf);
				}
				public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
						this.ReadUnzipBuf(_buf);
				}

		}
}
