/*
 * Encodes a message with a team id, a dungeon id, a player limit and a list of member entries,
 * each of which serializes itself. The body order is fixed: teamId (8 bytes), dungeonId (8),
 * maxPlayerNum (4), a 2-byte member count, then the members. PutUnzipBuf writes this layout and
 * ReadUnzipBuf reads it back in the same sequence. The size methods mirror the layout so the
 * package builders allocate to fit, and the full forms put the order bytes 2 and 14 in front of
 * the body.
 */
using System;
using System.Collections.Generic;



///////////////
/// 
/// -002_014_OnMatchTeamInfoUpdate
/// 
/// @involve-
/// ZALSALIO_002_014_OnMatchTeamInfoUpdate{AlaModel}
/// ZALSALIO_MatchTeamMember{AspectsModel}
///
namespace ZALSALIO.p002_MatchOp{
		public class ZALSALIO_002_014_OnMatchTeamInfoUpdate : ALBasicProtocolPack._IALProtocolStructure{


				private long teamId;
				private long dungeonId;
				private int maxPlayerNum;
				/// <summary>
				/// getMembers returns this list itself rather than a copy, so entries added through
				/// that reference are serialized as well.
				/// </summary>
				private System.Collections.Generic.List<Common.ZALSALIO_MatchTeamMember> members;


				public ZALSALIO_002_014_OnMatchTeamInfoUpdate(){
						teamId = 0;
						dungeonId = 0;
						maxPlayerNum = 0;
						members = new System.Collections.Generic.List<Common.ZALSALIO_MatchTeamMember>();
				}


				public byte getMainOrder(){
						return (byte)2;
				}
				public byte getSubOrder(){
						return (byte)14;
				}


				public long getTeamId(){
						return this.teamId;
				}
				public void setTeamId(long _teamId){
						this.teamId = _teamId;
				}
				public long getDungeonId(){
						return this.dungeonId;
				}
				public void setDungeonId(long _dungeonId){
						this.dungeonId = _dungeonId;
				}
				public int getMaxPlayerNum(){
						return this.maxPlayerNum;
				}
				public void setMaxPlayerNum(int _maxPlayerNum){
						this.maxPlayerNum = _maxPlayerNum;
				}
				public System.Collections.Generic.List<Common.ZALSALIO_MatchTeamMember> getMembers(){
						return this.members;
				}
				public void addMembers(Common.ZALSALIO_MatchTeamMember _members){
						this.members.Add(_members);
				}


				public int GetBufSize(){
						int bufSize = 0;
						// 20 covers the three fixed fields: 8 + 8 + 4.
						bufSize += 20;
						bufSize += 2;
						for (int i=0; i<this.members.Count; i++) {
								bufSize += this.members[i].GetBufSize();
						}
						return bufSize;
				}
				public int GetFullPackBufSize(){
						// 22 is the 20 fixed bytes plus the two order bytes. For example, with
						// three members of 10 bytes each, the result is 22 + 2 + 30 = 54, two more
						// than GetBufSize's 52.
						int bufSize = 22;
						bufSize += 2;
						for (int i=0; i<this.members.Count; i++) {
								bufSize += this.members[i].GetBufSize();
						}
						return bufSize;
				}



				public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						this.teamId = _buf.getLong();
						this.dungeonId = _buf.getLong();
						this.maxPlayerNum = _buf.getInt();
						// Members are appended to the existing list rather than replacing it. A
						// negative count skips the loop.
						short membersSize = _buf.getShort();
						for (int i=0; i<membersSize; i++) {
								Common.ZALSALIO_MatchTeamMember subInfo = new Common.ZALSALIO_MatchTeamMember();
								subInfo.ReadUnzipBuf(_buf);
								this.members.Add(subInfo);
						}
				}

				public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){

						_buf.putLong(this.teamId);
						_buf.putLong(this.dungeonId);
						_buf.putInt(this.maxPlayerNum);
						// Casting Count to short keeps only its low 16 bits, so the count
						// round-trips only for lists of up to 32767 members.
						_buf.putShort((short)this.members.Count);
						for (int i=0; i<this.members.Count; i++) {
								this.members[i].PutUnzipBuf(_buf);
						}
				}



				public byte[] makeFullPackage(){
						int bufSize = GetBufSize();
						bufSize += 2;
						ALBasicProtocolPack.ALProtocolBuf mBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
						mBuf.put((byte)2);
						mBuf.put((byte)14);
						this.PutUnzipBuf(mBuf);
						return mBuf.getBuf();
				}
				public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
						if (_recBuf == null) {
								return;
						}
						_recBuf.put((byte)2);
						_recBuf.put((byte)14);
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
