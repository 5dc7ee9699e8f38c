/*
 * Defines the request messages of one protocol group, each carrying main order 8 and a distinct
 * sub order from 2 to 16, and turns their fields into bytes and back through ALProtocolBuf. Every
 * class follows one pattern: PutUnzipBuf writes the payload fields in a fixed order, ReadUnzipBuf
 * reads them back in that same order, and GetBufSize gives the payload length that the make
 * methods allocate. makeFullPackage puts the main and sub order bytes in front of the payload,
 * while makePackage emits the payload alone. readPackage decodes payload fields only, so its input
 * must not start with the two order bytes.
 */
using ALBasicProtocolPack;
using System.Runtime;
namespace OBLANOR.p008_CustomGameOpt{
/// <summary>
/// Request whose whole payload is one long target uid, so a full package is 2 + 8 = 10 bytes.
/// </summary>
public class OBLANOR_008_002_ReqInviteIntoCustomTeam: _IALProtocolStructure{
/// <summary>
/// Stays 0 until setTargetUid is called, so a package built without setting it carries a zero uid.
/// </summary>
private long targetUid;
public OBLANOR_008_002_ReqInviteIntoCustomTeam() {
targetUid = 0L;
}
/// <summary>
/// First byte of every full package; all classes here return 8, so the sub order is what tells them
/// apart.
/// </summary>
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 2;
}
public long getTargetUid() {
return targetUid;
}
public void setTargetUid(long _targetUid) {
targetUid = _targetUid;
}
/// <summary>
/// Payload length only: one long is 8 bytes. makePackage allocates exactly this many bytes, so the
/// value has to stay equal to what PutUnzipBuf writes.
/// </summary>
public int GetBufSize() {
int _iRet = 8;
return _iRet;
}
/// <summary>
/// The 8 payload bytes plus the two order bytes give 10. Both sizes are hard-coded, so adding a
/// field means changing each of them by hand.
/// </summary>
public int GetFullPackBufSize() {
int _iRet = 10;
return _iRet;
}
/// <summary>
/// Field order here must mirror PutUnzipBuf; with a single long there is nothing to misalign, but
/// later fields would shift if the order differed.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
targetUid = _buf.getLong();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putLong(targetUid);
}
/// <summary>
/// Allocates GetBufSize() + 2 bytes, then writes main order, sub order and payload, giving the
/// layout [8][2][8-byte targetUid].
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Writes header and payload into a buffer the caller already holds instead of allocating one, so
/// the caller must leave room for GetFullPackBufSize() bytes. A null buffer is skipped with no
/// error and nothing written.
/// </summary>
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
/// <summary>
/// Unlike makeFullPackage, the result has no order bytes: just the 8-byte targetUid.
/// </summary>
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Wraps the raw bytes and decodes them as payload only, so the array must hold the targetUid
/// without the two order bytes in front.
/// </summary>
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
/// <summary>
/// Only payload fields are read from _buf; any order bytes must have been consumed beforehand.
/// </summary>
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_002_ReqInviteIntoCustomTeam
/// <summary>
/// Request with one long teamId as payload and sub order 3; sizes are 8 for the payload and 10 for
/// the full package.
/// </summary>
public class OBLANOR_008_003_ReqRejectJoinCustomTeam: _IALProtocolStructure{
/// <summary>
/// Zero until setTeamId or ReadUnzipBuf assigns it.
/// </summary>
private long teamId;
public OBLANOR_008_003_ReqRejectJoinCustomTeam() {
teamId = 0L;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 3;
}
public long getTeamId() {
return teamId;
}
public void setTeamId(long _teamId) {
teamId = _teamId;
}
/// <summary>
/// One long, 8 bytes; must match what PutUnzipBuf writes.
/// </summary>
public int GetBufSize() {
int _iRet = 8;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 10;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
teamId = _buf.getLong();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putLong(teamId);
}
/// <summary>
/// Full package layout: [8][3][8-byte teamId], 10 bytes in all.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// A null buffer returns without writing; otherwise the caller's buffer needs room for 10 more
/// bytes.
/// </summary>
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Input must be the bare 8-byte payload, not a full package with order bytes.
/// </summary>
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_003_ReqRejectJoinCustomTeam
/// <summary>
/// Same 8-byte teamId layout as the sub order 3 request; only the sub order byte 4 tells the two
/// apart on the wire.
/// </summary>
public class OBLANOR_008_004_ReqAcceptJoinCustomTeam: _IALProtocolStructure{
private long teamId;
public OBLANOR_008_004_ReqAcceptJoinCustomTeam() {
teamId = 0L;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 4;
}
public long getTeamId() {
return teamId;
}
public void setTeamId(long _teamId) {
teamId = _teamId;
}
public int GetBufSize() {
int _iRet = 8;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 10;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
teamId = _buf.getLong();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putLong(teamId);
}
/// <summary>
/// Yields [8][4][8-byte teamId], 10 bytes.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_004_ReqAcceptJoinCustomTeam
/// <summary>
/// Request whose payload is a whole Common_Lineup, so its size is not fixed but is asked of the
/// lineup object each time.
/// </summary>
public class OBLANOR_008_005_ReqSetCustomTeamLineUp: _IALProtocolStructure{
/// <summary>
/// Created in the constructor so sizing and reading work before setLineupInfo is ever called.
/// </summary>
private Common.Common_Lineup lineupInfo;
public OBLANOR_008_005_ReqSetCustomTeamLineUp() {
lineupInfo=new Common.Common_Lineup();
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 5;
}
/// <summary>
/// Returns the held reference, not a copy, so changes made through it alter what this request later
/// serialises.
/// </summary>
public Common.Common_Lineup getLineupInfo() {
return lineupInfo;
}
/// <summary>
/// Stores the given object itself; setting null makes GetBufSize, PutUnzipBuf and ReadUnzipBuf
/// throw a NullReferenceException when they reach lineupInfo.
/// </summary>
public void setLineupInfo(Common.Common_Lineup _lineupInfo) {
lineupInfo = _lineupInfo;
}
/// <summary>
/// Computed from the lineup's current content on every call, so it must be called after the lineup
/// is filled, or the allocation in makePackage will not fit the data.
/// </summary>
public int GetBufSize() {
int _iRet = 0;
_iRet += lineupInfo.GetBufSize();
return _iRet;
}
public int GetFullPackBufSize() {
// 2 is the order header and 0 the fixed-size fields of this class; the lineup's variable size is
// added on top.
int _iRet = 2 + 0;
_iRet += lineupInfo.GetBufSize();
return _iRet;
}
/// <summary>
/// Fills the existing lineupInfo object in place rather than creating a new one, so an object
/// handed over through setLineupInfo is overwritten by the decoded data.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
lineupInfo.ReadUnzipBuf(_buf);
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
lineupInfo.PutUnzipBuf(_buf);
}
/// <summary>
/// Allocates header plus the lineup's current size, then writes [8][5] followed by whatever
/// Common_Lineup.PutUnzipBuf writes.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Input must be the lineup payload alone, without the order bytes.
/// </summary>
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_005_ReqSetCustomTeamLineUp
/// <summary>
/// Request with no payload at all: the message is identified only by its two order bytes.
/// </summary>
public class OBLANOR_008_006_ReqQueryCustomTeamInfo: _IALProtocolStructure{
public OBLANOR_008_006_ReqQueryCustomTeamInfo() {
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 6;
}
/// <summary>
/// Zero payload bytes, so makePackage yields an empty package.
/// </summary>
public int GetBufSize() {
int _iRet = 0;
return _iRet;
}
/// <summary>
/// Only the two order bytes remain.
/// </summary>
public int GetFullPackBufSize() {
int _iRet = 2;
return _iRet;
}
/// <summary>
/// Nothing to decode, so no bytes are consumed from _buf.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
}
/// <summary>
/// The full package is exactly two bytes: [8][6].
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_006_ReqQueryCustomTeamInfo
/// <summary>
/// Request carrying one int slotId: 4 payload bytes, 6 with the header.
/// </summary>
public class OBLANOR_008_007_ReqAddCustomTeamRobot: _IALProtocolStructure{
private int slotId;
public OBLANOR_008_007_ReqAddCustomTeamRobot() {
slotId = 0;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 7;
}
public int getSlotId() {
return slotId;
}
public void setSlotId(int _slotId) {
slotId = _slotId;
}
/// <summary>
/// One int is 4 bytes, matching the single putInt in PutUnzipBuf.
/// </summary>
public int GetBufSize() {
int _iRet = 4;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 6;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
slotId = _buf.getInt();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putInt(slotId);
}
/// <summary>
/// Layout [8][7][4-byte slotId].
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Expects just the 4 payload bytes.
/// </summary>
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_007_ReqAddCustomTeamRobot
/// <summary>
/// Request with a single int slot as payload; its sub order equals its main order, so the full
/// package starts [8][8] followed by the 4-byte slot.
/// </summary>
public class OBLANOR_008_008_ReqLeaveCustomTeam: _IALProtocolStructure{
private int slot;
public OBLANOR_008_008_ReqLeaveCustomTeam() {
slot = 0;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 8;
}
public int getSlot() {
return slot;
}
public void setSlot(int _slot) {
slot = _slot;
}
/// <summary>
/// 4 bytes for the one int field.
/// </summary>
public int GetBufSize() {
int _iRet = 4;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 6;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
slot = _buf.getInt();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putInt(slot);
}
/// <summary>
/// Allocates 6 bytes: the two order bytes of value 8 and the slot.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_008_ReqLeaveCustomTeam
/// <summary>
/// Another payload-free request; its full package is just [8][9].
/// </summary>
public class OBLANOR_008_009_ReqStartCustomGame: _IALProtocolStructure{
public OBLANOR_008_009_ReqStartCustomGame() {
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 9;
}
public int GetBufSize() {
int _iRet = 0;
return _iRet;
}
/// <summary>
/// Header only, 0 + 2 bytes.
/// </summary>
public int GetFullPackBufSize() {
int _iRet = 2;
return _iRet;
}
/// <summary>
/// Consumes nothing from _buf.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
}
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_009_ReqStartCustomGame
/// <summary>
/// Request with one boolean flag, sent as a single byte: 1 payload byte, 3 with the header.
/// </summary>
public class OBLANOR_008_010_ReqCustomTeamSetReady: _IALProtocolStructure{
private bool isReady;
public OBLANOR_008_010_ReqCustomTeamSetReady() {
isReady = false;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 10;
}
public bool getIsReady() {
return isReady;
}
public void setIsReady(bool _isReady) {
isReady = _isReady;
}
/// <summary>
/// A bool takes one byte on the wire here, not the runtime size of a .NET bool.
/// </summary>
public int GetBufSize() {
int _iRet = 1;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 3;
return _iRet;
}
/// <summary>
/// Any nonzero byte decodes as true, so a byte of 2 reads back as true and would be re-sent as 1.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
isReady = _buf.get()==0?false:true;
}
/// <summary>
/// Writes exactly 1 for true and 0 for false.
/// </summary>
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.put(isReady?(byte)1:(byte)0);
}
/// <summary>
/// Layout [8][10][0 or 1], 3 bytes.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_010_ReqCustomTeamSetReady
/// <summary>
/// Request with one int slotId, same 4-byte layout as sub orders 7 and 12; the sub order byte 11 is
/// the only difference on the wire.
/// </summary>
public class OBLANOR_008_011_ReqKickCustomTeamMember: _IALProtocolStructure{
private int slotId;
public OBLANOR_008_011_ReqKickCustomTeamMember() {
slotId = 0;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 11;
}
public int getSlotId() {
return slotId;
}
public void setSlotId(int _slotId) {
slotId = _slotId;
}
/// <summary>
/// One int, 4 bytes.
/// </summary>
public int GetBufSize() {
int _iRet = 4;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 6;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
slotId = _buf.getInt();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putInt(slotId);
}
/// <summary>
/// Produces [8][11][4-byte slotId].
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_011_ReqKickCustomTeamMember
/// <summary>
/// Request with one int slotId under sub order 12; sizes are 4 and 6 bytes.
/// </summary>
public class OBLANOR_008_012_ReqExchangeWithSlot: _IALProtocolStructure{
private int slotId;
public OBLANOR_008_012_ReqExchangeWithSlot() {
slotId = 0;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 12;
}
public int getSlotId() {
return slotId;
}
public void setSlotId(int _slotId) {
slotId = _slotId;
}
/// <summary>
/// Must stay equal to the 4 bytes of the single putInt.
/// </summary>
public int GetBufSize() {
int _iRet = 4;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 6;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
slotId = _buf.getInt();
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putInt(slotId);
}
/// <summary>
/// Layout [8][12][4-byte slotId].
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_012_ReqExchangeWithSlot
/// <summary>
/// Payload-free request; full package [8][13].
/// </summary>
public class OBLANOR_008_013_ReqCancelExchangeWithSlot: _IALProtocolStructure{
public OBLANOR_008_013_ReqCancelExchangeWithSlot() {
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 13;
}
public int GetBufSize() {
int _iRet = 0;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 2;
return _iRet;
}
/// <summary>
/// No fields, so reading leaves the buffer untouched.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
}
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_013_ReqCancelExchangeWithSlot
/// <summary>
/// Payload-free request; full package [8][14].
/// </summary>
public class OBLANOR_008_014_ReqAgreeWithExchang: _IALProtocolStructure{
public OBLANOR_008_014_ReqAgreeWithExchang() {
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 14;
}
/// <summary>
/// No payload bytes.
/// </summary>
public int GetBufSize() {
int _iRet = 0;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 2;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
}
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_014_ReqAgreeWithExchang
/// <summary>
/// Payload-free request; full package [8][15].
/// </summary>
public class OBLANOR_008_015_ReqRejectWithExchange: _IALProtocolStructure{
public OBLANOR_008_015_ReqRejectWithExchange() {
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 15;
}
/// <summary>
/// No payload bytes.
/// </summary>
public int GetBufSize() {
int _iRet = 0;
return _iRet;
}
public int GetFullPackBufSize() {
int _iRet = 2;
return _iRet;
}
public void ReadUnzipBuf(ALProtocolBuf _buf) {
}
public void PutUnzipBuf(ALProtocolBuf _buf) {
}
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_015_ReqRejectWithExchange
/// <summary>
/// Request carrying four fields of mixed width, written in a fixed order that ReadUnzipBuf must
/// repeat exactly.
/// </summary>
public class OBLANOR_008_016_ReqChangeRobotSetting: _IALProtocolStructure{
private int slotId;
private long race;
private int level;
private bool isRandomRace;
/// <summary>
/// All four fields start at zero or false, so unset values still serialise to a full 17-byte
/// payload.
/// </summary>
public OBLANOR_008_016_ReqChangeRobotSetting() {
slotId = 0;
race = 0L;
level = 0;
isRandomRace = false;
}
public byte getMainOrder() {
return 8;
}
public byte getSubOrder() {
return 16;
}
public int getSlotId() {
return slotId;
}
public void setSlotId(int _slotId) {
slotId = _slotId;
}
public long getRace() {
return race;
}
public void setRace(long _race) {
race = _race;
}
public int getLevel() {
return level;
}
public void setLevel(int _level) {
level = _level;
}
public bool getIsRandomRace() {
return isRandomRace;
}
public void setIsRandomRace(bool _isRandomRace) {
isRandomRace = _isRandomRace;
}
/// <summary>
/// Sum of the field widths in write order: int slotId 4 + long race 8 + int level 4 + one byte for
/// isRandomRace = 17.
/// </summary>
public int GetBufSize() {
int _iRet = 17;
return _iRet;
}
/// <summary>
/// 17 payload bytes plus 2 order bytes. In the full package slotId sits at offsets 2 to 5, race at
/// 6 to 13, level at 14 to 17 and the flag at 18.
/// </summary>
public int GetFullPackBufSize() {
int _iRet = 19;
return _iRet;
}
/// <summary>
/// Reads in the same order as PutUnzipBuf; swapping any two reads would misplace every later field,
/// since race and the ints have different widths.
/// </summary>
public void ReadUnzipBuf(ALProtocolBuf _buf) {
slotId = _buf.getInt();
race = _buf.getLong();
level = _buf.getInt();
// Any nonzero byte counts as true.
isRandomRace = _buf.get()==0?false:true;
}
/// <summary>
/// Write order defines the wire layout; changing it also requires changing ReadUnzipBuf and any
/// peer that decodes this message.
/// </summary>
public void PutUnzipBuf(ALProtocolBuf _buf) {
_buf.putInt(slotId);
_buf.putLong(race);
_buf.putInt(level);
// The flag goes out as 1 or 0 in one byte.
_buf.put(isRandomRace?(byte)1:(byte)0);
}
/// <summary>
/// Allocates 19 bytes: [8][16] then the four fields.
/// </summary>
public byte[] makeFullPackage() {
int _bufSize = GetBufSize() + 2;
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
_buf.put(getMainOrder());
_buf.put(getSubOrder());
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Null is skipped silently; otherwise the caller's buffer needs 19 bytes of room.
/// </summary>
public void makeFullPackage(ALProtocolBuf _recBuf) {
if (_recBuf == null) {
return;
}
_recBuf.put(getMainOrder());
_recBuf.put(getSubOrder());
PutUnzipBuf(_recBuf);
}
public byte[] makePackage() {
int _bufSize = GetBufSize();
ALProtocolBuf _buf = ALProtocolBuf.allocate(_bufSize);
PutUnzipBuf(_buf);
return _buf.getBuf();
}
/// <summary>
/// Expects the bare 17-byte payload without order bytes.
/// </summary>
public void readPackage(byte[] _buf) {
ALBasicProtocolPack.ALProtocolBuf _nbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
ReadUnzipBuf(_nbuf);
}
public void readPackage(ALProtocolBuf _buf) {
ReadUnzipBuf(_buf);
}
};// OBLANOR_008_016_ReqChangeRobotSetting
}// namespace OBLANOR.p008_CustomGameOpt
