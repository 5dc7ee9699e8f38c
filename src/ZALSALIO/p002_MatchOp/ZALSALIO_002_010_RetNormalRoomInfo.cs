/*
 * Serializes a message that carries a 64-bit dungeon id followed by a variable-length list of
 * per-user entries, each of which encodes itself. The body always uses one fixed order: dungeonId
 * as 8 bytes, then a 2-byte entry count, then each entry's own bytes. PutUnzipBuf and ReadUnzipBuf
 * must stay in step on that order. The size methods sum the same parts so makeFullPackage and
 * makePackage can allocate exactly, and the full forms put the order bytes 2 and 10 in front of
 * the body.
 */
using System;
using System.Collections.Generic;



///////////////
/// 
/// -002_010_RetNormalRoomInfo
/// 
/// @involve-
/// ZALSALIO_002_010_RetNormalRoomInfo{AlaModel}
/// ZALSALIO_002_010_NormalRoomUserInfo{AspectsModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_010_RetNormalRoomInfo : ALBasicProtocolPack._IALProtocolStructure{


				private long dungeonId;
				private System.Collections.Generic.List<ZALSALIO_002_010_NormalRoomUserInfo> userInfo;


				public ZALSALIO_002_010_RetNormalRoomInfo(){
						dungeonId = 0;
						userInfo = new System.Collections.Generic.List<ZALSALIO_002_010_NormalRoomUserInfo>();
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)10;
				}


				public long getDungeonId(){
						return this.dungeonId;
				}
				public void setDungeonId(long _dungeonId){
						this.dungeonId = _dungeonId;
				}
				public System.Collections.Generic.List<ZALSALIO_002_010_NormalRoomUserInfo> getUserInfo(){
						return this.userInfo;
				}
				public void addUserInfo(ZALSALIO_002_010_NormalRoomUserInfo _userInfo){
						this.userInfo.Add(_userInfo);
				}


				/// <summary>
				/// Counts body bytes only, without order bytes: 8 for dungeonId, 2 for the count,
				/// then each entry's own size. With no entries the result is 10.
				/// </summary>
				public int GetBufSize(){
						int bufSize = 0;
						bufSize += 8;
						bufSize += 2;
						for (int i=0; i<this.userInfo.Count; i++) {
								bufSize += this.userInfo[i].GetBufSize();
						}
						return bufSize;
				}
				/// <summary>
				/// The starting 10 already folds in the two order bytes, so the result equals
				/// GetBufSize() + 2. With no entries it is 12.
				/// </summary>
				public int GetFullPackBufSize(){
						int bufSize = 10;
						bufSize += 2;
						for (int i=0; i<this.userInfo.Count; i++) {
								bufSize += this.userInfo[i].GetBufSize();
						}
						return bufSize;
				}



				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						this.dungeonId = _buf.getLong();
						// Entries read here are appended to the list the instance already holds,
						// so a reused instance keeps its earlier entries ahead of the new ones. A
						// negative count skips the loop.
						short userInfoSize = _buf.getShort();
						for (int i=0; i<userInfoSize; i++) {
								ZALSALIO_002_010_NormalRoomUserInfo subInfo = new ZALSALIO_002_010_NormalRoomUserInfo();
								subInfo.ReadUnzipBuf(_buf);
								this.userInfo.Add(subInfo);
						}
				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						_buf.putLong(this.dungeonId);
						// The cast keeps only the low 16 bits of Count, so the count round-trips
						// only while the list holds at most 32767 entries.
						_buf.putShort((short)this.userInfo.Count);
						for (int i=0; i<this.userInfo.Count; i++) {
								this.userInfo[i].PutUnzipBuf(_buf);
						}
				}



				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)10);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)10);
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
