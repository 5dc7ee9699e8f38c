/*
 * Defines message bodies that each implement _IALProtocolStructure in the same pattern: fields
 * with getters and setters, a size calculation, and a writer and reader that walk the fields in
 * one fixed order. A full package is built by allocating GetBufSize()+2 bytes, writing the main
 * and sub order bytes, then calling PutUnzipBuf. makePackage leaves those two bytes out.
 * readPackage calls ReadUnzipBuf directly, so the two order bytes must already be consumed before
 * a full package reaches it. The team structure nests three element types whose own readers and
 * writers run in sequence on the shared buffer, so each element must read exactly as many bytes as
 * it writes.
 */
using System;
using System.Collections.Generic;

using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp{
/// <summary>
/// Nested team record whose main and sub order are both 0, unlike the other classes here, which use
/// 10 and a per-class sub order; its full package therefore starts with two zero bytes.
/// </summary>
public class ZALSALIO_010_002_Iner_Team:_IALProtocolStructure{

	private	int	teamState;

	private	int	mainCityLvl;

	/// <summary>
	/// Written as a 2-byte count followed by 4 bytes per float, in list order.
	/// </summary>
	private	List<float>	resourceList;

	private	int	groupId;

	/// <summary>
	/// Card elements are sized individually in GetBufSize because their length varies, unlike
	/// heroes and skills, which use fixed per-element constants.
	/// </summary>
	private	List<ZALSALIO_010_002_Iner_ActorTeamCardInfo>	cardInfoList;

	/// <summary>
	/// Each hero is counted as 36 bytes in the size calculations; that constant must stay equal to
	/// what the hero element actually writes, or allocated buffers come out the wrong size.
	/// </summary>
	private	List<ZALSALIO_010_002_Iner_ActorTeamHeroInfo>	heroInfoList;

	/// <summary>
	/// Each skill is counted as 29 bytes in the size calculations, under the same rule as the hero
	/// constant.
	/// </summary>
	private	List<ZALSALIO_010_002_Iner_ActorTeamSkillInfo>	teamSkillInfoList;

	/// <summary>
	/// Lists start empty rather than null, so the size and write methods can read Count without
	/// checks; a fresh team measures 12+2+2+2+2 = 20 bytes.
	/// </summary>
	public ZALSALIO_010_002_Iner_Team(){
		teamState=0;
		mainCityLvl=0;
		resourceList=new List<float>();
		groupId=0;
		cardInfoList=new List<ZALSALIO_010_002_Iner_ActorTeamCardInfo>();
		heroInfoList=new List<ZALSALIO_010_002_Iner_ActorTeamHeroInfo>();
		teamSkillInfoList=new List<ZALSALIO_010_002_Iner_ActorTeamSkillInfo>();
	}

	public byte getMainOrder(){
		return 0;
	}

	public byte getSubOrder(){
		return 0;
	}

	public int getTeamState(){
		return this.teamState;
	}

	public void setTeamState(int _teamState){
		this.teamState=_teamState;
	}

	public int getMainCityLvl(){
		return this.mainCityLvl;
	}

	public void setMainCityLvl(int _mainCityLvl){
		this.mainCityLvl=_mainCityLvl;
	}

	/// <summary>
	/// Returns the live list, so changes a caller makes to it are what PutUnzipBuf later writes.
	/// </summary>
	public List<float> getResourceList(){
		return resourceList;
	}

	public void addResourceList(float _resourceList){
		this.resourceList.Add(_resourceList);
	}

	public int getGroupId(){
		return this.groupId;
	}

	public void setGroupId(int _groupId){
		this.groupId=_groupId;
	}

	public List<ZALSALIO_010_002_Iner_ActorTeamCardInfo> getCardInfoList(){
		return cardInfoList;
	}

	public void addCardInfoList(ZALSALIO_010_002_Iner_ActorTeamCardInfo _cardInfoList){
		this.cardInfoList.Add(_cardInfoList);
	}

	public List<ZALSALIO_010_002_Iner_ActorTeamHeroInfo> getHeroInfoList(){
		return heroInfoList;
	}

	public void addHeroInfoList(ZALSALIO_010_002_Iner_ActorTeamHeroInfo _heroInfoList){
		this.heroInfoList.Add(_heroInfoList);
	}

	public List<ZALSALIO_010_002_Iner_ActorTeamSkillInfo> getTeamSkillInfoList(){
		return teamSkillInfoList;
	}

	public void addTeamSkillInfoList(ZALSALIO_010_002_Iner_ActorTeamSkillInfo _teamSkillInfoList){
		this.teamSkillInfoList.Add(_teamSkillInfoList);
	}

	/// <summary>
	/// The 12 covers teamState, mainCityLvl and groupId, 4 bytes each, and each list adds a 2-byte
	/// count. Example: 3 resources, no cards, 1 hero and 2 skills give 12+(2+12)+2+(2+36)+(2+58) =
	/// 126.
	/// </summary>
	public int GetBufSize(){

		int dataLen=12;

		dataLen+=2+4*resourceList.Count;

		dataLen+=2;
		for(int i=0;i<cardInfoList.Count;++i){
			dataLen+=cardInfoList[i].GetBufSize();
		}

		dataLen+=2+36*heroInfoList.Count;

		dataLen+=2+29*teamSkillInfoList.Count;return dataLen;
	}

	/// <summary>
	/// Same sum as GetBufSize plus the 2 order bytes (14 = 12+2); the two methods must be changed
	/// together.
	/// </summary>
	public int GetFullPackBufSize(){

		int dataLen=14;

		dataLen+=2+4*resourceList.Count;

		dataLen+=2;
		for(int i=0;i<cardInfoList.Count;++i){
			dataLen+=cardInfoList[i].GetBufSize();
		}

		dataLen+=2+36*heroInfoList.Count;

		dataLen+=2+29*teamSkillInfoList.Count;return dataLen;
	}

	/// <summary>
	/// Fields are read in the exact order PutUnzipBuf writes them, with groupId between the
	/// resource list and the card list. Lists are appended to and never cleared, so reading twice
	/// into one instance accumulates elements.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		teamState=_buf.getInt();
		mainCityLvl=_buf.getInt();

		// The count is a signed short; a zero or negative value means the loop body never runs.
		short resourceListsize=_buf.getShort();
		for(int i=0;i<resourceListsize;i++){
			// This local shares the field's name, so the field is reached through
			// this.resourceList.
			float resourceList = 0.0f;
			resourceList=(float)_buf.getFloat();
			this.resourceList.Add(resourceList);
		}
		groupId=_buf.getInt();

		short cardInfoListsize=_buf.getShort();
		for(int i=0;i<cardInfoListsize;i++){
			// Each card reads from the buffer's current position, so the hero count is read from
			// wherever the last card stopped.
			ZALSALIO_010_002_Iner_ActorTeamCardInfo cardInfoList=new ZALSALIO_010_002_Iner_ActorTeamCardInfo();
			cardInfoList.ReadUnzipBuf(_buf);
			this.cardInfoList.Add(cardInfoList);
		}

		short heroInfoListsize=_buf.getShort();
		for(int i=0;i<heroInfoListsize;i++){
			ZALSALIO_010_002_Iner_ActorTeamHeroInfo heroInfoList=new ZALSALIO_010_002_Iner_ActorTeamHeroInfo();
			heroInfoList.ReadUnzipBuf(_buf);
			this.heroInfoList.Add(heroInfoList);
		}

		short teamSkillInfoListsize=_buf.getShort();
		for(int i=0;i<teamSkillInfoListsize;i++){
			ZALSALIO_010_002_Iner_ActorTeamSkillInfo teamSkillInfoList=new ZALSALIO_010_002_Iner_ActorTeamSkillInfo();
			teamSkillInfoList.ReadUnzipBuf(_buf);
			this.teamSkillInfoList.Add(teamSkillInfoList);
		}
	}

	/// <summary>
	/// Write order mirrors ReadUnzipBuf field for field; reordering either side alone makes every
	/// later field decode from the wrong offset.
	/// </summary>
	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putInt(teamState);
		_buf.putInt(mainCityLvl);

		// The count is cast to a signed 16-bit value, so the list length must fit in one for the
		// reader to see the same count the loop writes.
		short resourceListsize=(short)(resourceList.Count);
		_buf.putShort(resourceListsize);
		for(int i=0;i<resourceList.Count;i++){
			_buf.putFloat(this.resourceList[i]);
		}
		_buf.putInt(groupId);

		short cardInfoListsize=(short)(cardInfoList.Count);
		_buf.putShort(cardInfoListsize);
		for(int i=0;i<cardInfoList.Count;i++){
			this.cardInfoList[i].PutUnzipBuf(_buf);
		}

		short heroInfoListsize=(short)(heroInfoList.Count);
		_buf.putShort(heroInfoListsize);
		for(int i=0;i<heroInfoList.Count;i++){
			this.heroInfoList[i].PutUnzipBuf(_buf);
		}

		short teamSkillInfoListsize=(short)(teamSkillInfoList.Count);
		_buf.putShort(teamSkillInfoListsize);
		for(int i=0;i<teamSkillInfoList.Count;i++){
			this.teamSkillInfoList[i].PutUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Allocates the body size plus 2 for the order bytes. Example: an empty team gives 20+2 = 22
	/// bytes, starting with 0, 0.
	/// </summary>
	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(0);
		_buf.put(0);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	/// <summary>
	/// Writes at the caller's buffer position, which must have room for GetFullPackBufSize bytes; a
	/// null buffer returns with nothing written.
	/// </summary>
	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(0);
		_recBuf.put(0);

		this.PutUnzipBuf(_recBuf);
	}

	/// <summary>
	/// Body only, with no order bytes, which is the form readPackage expects.
	/// </summary>
	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	/// <summary>
	/// Decoding starts at the first byte of the array, so the array must hold a body without the
	/// two order bytes.
	/// </summary>
	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Reply with main order 10 and sub order 2 that carries one byte array; nothing in this class
/// inspects the array's contents.
/// </summary>
public class ZALSALIO_010_002_RetCurBattleInfo:_IALProtocolStructure{

	/// <summary>
	/// Null until set or read; the size methods count a null array as zero bytes.
	/// </summary>
	private	byte[]	zippedBattleInfo;

	public ZALSALIO_010_002_RetCurBattleInfo(){
		zippedBattleInfo=null;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 2;
	}

	public byte[] getZippedBattleInfo(){
		return this.zippedBattleInfo;
	}

	/// <summary>
	/// Stores the reference rather than a copy, so edits to the array before packing appear in the
	/// output.
	/// </summary>
	public void setZippedBattleInfo(byte[] _zippedBattleInfo){
		this.zippedBattleInfo=_zippedBattleInfo;
	}

	/// <summary>
	/// Counts 4 bytes ahead of the array's own bytes. Example: a 100-byte array gives 104, and a
	/// null array gives 4.
	/// </summary>
	public int GetBufSize(){

		int dataLen=0;

		dataLen+=4+(zippedBattleInfo==null?0:zippedBattleInfo.Length);return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=2;

		dataLen+=4+(zippedBattleInfo==null?0:zippedBattleInfo.Length);return dataLen;
	}

	/// <summary>
	/// Replaces the field with whatever getByteBuffer returns from the current position.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		zippedBattleInfo=_buf.getByteBuffer();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putByteBuffer(zippedBattleInfo);
	}

	/// <summary>
	/// Example: with a 100-byte array this allocates 104+2 = 106 bytes.
	/// </summary>
	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		// These two literals must equal getMainOrder and getSubOrder; they are not read from those
		// methods, so both places must change together.
		_buf.put(10);
		_buf.put(2);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	/// <summary>
	/// A null buffer returns silently; otherwise the caller's buffer needs GetFullPackBufSize bytes
	/// free.
	/// </summary>
	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(2);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 3, carrying one long: an 8-byte body and a 10-byte full package.
/// </summary>
public class ZALSALIO_010_003_BattleStart:_IALProtocolStructure{

	private	long	curBattleTickTime;

	public ZALSALIO_010_003_BattleStart(){
		curBattleTickTime=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 3;
	}

	public long getCurBattleTickTime(){
		return this.curBattleTickTime;
	}

	public void setCurBattleTickTime(long _curBattleTickTime){
		this.curBattleTickTime=_curBattleTickTime;
	}

	public int GetBufSize(){

		int dataLen=8;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=10;return dataLen;
	}

	/// <summary>
	/// Reads exactly 8 bytes, matching GetBufSize.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		curBattleTickTime=_buf.getLong();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putLong(curBattleTickTime);
	}

	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(3);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(3);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 4, carrying two longs and an int.
/// </summary>
public class ZALSALIO_010_004_ClientOpRet:_IALProtocolStructure{

	private	long	logicTimeMS;

	private	long	clientOpSerialize;

	private	int	errCode;

	public ZALSALIO_010_004_ClientOpRet(){
		logicTimeMS=0;
		clientOpSerialize=0;
		errCode=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 4;
	}

	public long getLogicTimeMS(){
		return this.logicTimeMS;
	}

	public void setLogicTimeMS(long _logicTimeMS){
		this.logicTimeMS=_logicTimeMS;
	}

	public long getClientOpSerialize(){
		return this.clientOpSerialize;
	}

	public void setClientOpSerialize(long _clientOpSerialize){
		this.clientOpSerialize=_clientOpSerialize;
	}

	public int getErrCode(){
		return this.errCode;
	}

	public void setErrCode(int _errCode){
		this.errCode=_errCode;
	}

	/// <summary>
	/// 8 for logicTimeMS, 8 for clientOpSerialize and 4 for errCode give 20.
	/// </summary>
	public int GetBufSize(){

		int dataLen=20;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=22;return dataLen;
	}

	/// <summary>
	/// Order is logicTimeMS, clientOpSerialize, errCode on both read and write.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		logicTimeMS=_buf.getLong();
		clientOpSerialize=_buf.getLong();
		errCode=_buf.getInt();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putLong(logicTimeMS);
		_buf.putLong(clientOpSerialize);
		_buf.putInt(errCode);
	}

	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(4);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(4);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 5, carrying one long: an 8-byte body and a 10-byte full package.
/// </summary>
public class ZALSALIO_010_005_ResetBattleStartTimeLeftMS:_IALProtocolStructure{

	private	long	battleStartTimeLeftMS;

	public ZALSALIO_010_005_ResetBattleStartTimeLeftMS(){
		battleStartTimeLeftMS=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 5;
	}

	public long getBattleStartTimeLeftMS(){
		return this.battleStartTimeLeftMS;
	}

	public void setBattleStartTimeLeftMS(long _battleStartTimeLeftMS){
		this.battleStartTimeLeftMS=_battleStartTimeLeftMS;
	}

	public int GetBufSize(){

		int dataLen=8;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=10;return dataLen;
	}

	public void ReadUnzipBuf(ALProtocolBuf _buf){
		battleStartTimeLeftMS=_buf.getLong();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putLong(battleStartTimeLeftMS);
	}

	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(5);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(5);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 6, carrying two longs in a 16-byte body.
/// </summary>
public class ZALSALIO_010_006_BattleHeartPack:_IALProtocolStructure{

	private	long	clientTimeTag;

	private	long	serverTimeTag;

	public ZALSALIO_010_006_BattleHeartPack(){
		clientTimeTag=0;
		serverTimeTag=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 6;
	}

	public long getClientTimeTag(){
		return this.clientTimeTag;
	}

	public void setClientTimeTag(long _clientTimeTag){
		this.clientTimeTag=_clientTimeTag;
	}

	public long getServerTimeTag(){
		return this.serverTimeTag;
	}

	public void setServerTimeTag(long _serverTimeTag){
		this.serverTimeTag=_serverTimeTag;
	}

	public int GetBufSize(){

		int dataLen=16;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=18;return dataLen;
	}

	/// <summary>
	/// clientTimeTag comes first on the wire and serverTimeTag second, in both directions.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		clientTimeTag=_buf.getLong();
		serverTimeTag=_buf.getLong();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putLong(clientTimeTag);
		_buf.putLong(serverTimeTag);
	}

	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(6);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(6);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 7, carrying one long tick value.
/// </summary>
public class ZALSALIO_010_007_BattleTickFrame:_IALProtocolStructure{

	private	long	tickTime;

	public ZALSALIO_010_007_BattleTickFrame(){
		tickTime=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 7;
	}

	public long getTickTime(){
		return this.tickTime;
	}

	public void setTickTime(long _tickTime){
		this.tickTime=_tickTime;
	}

	public int GetBufSize(){

		int dataLen=8;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=10;return dataLen;
	}

	public void ReadUnzipBuf(ALProtocolBuf _buf){
		tickTime=_buf.getLong();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putLong(tickTime);
	}

	/// <summary>
	/// Example: 8+2 = 10 bytes, starting with 10 and 7.
	/// </summary>
	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(7);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(7);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 10, carrying a placement with group, tick time, actor, count and
/// coordinates.
/// </summary>
public class ZALSALIO_010_010_PutActorRes:_IALProtocolStructure{

	private	int	groupId;

	private	long	opBattleTickTime;

	private	long	actorId;

	private	int	actorCount;

	private	int	putX;

	private	int	putY;

	public ZALSALIO_010_010_PutActorRes(){
		groupId=0;
		opBattleTickTime=0;
		actorId=0;
		actorCount=0;
		putX=0;
		putY=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 10;
	}

	public int getGroupId(){
		return this.groupId;
	}

	public void setGroupId(int _groupId){
		this.groupId=_groupId;
	}

	public long getOpBattleTickTime(){
		return this.opBattleTickTime;
	}

	public void setOpBattleTickTime(long _opBattleTickTime){
		this.opBattleTickTime=_opBattleTickTime;
	}

	public long getActorId(){
		return this.actorId;
	}

	public void setActorId(long _actorId){
		this.actorId=_actorId;
	}

	public int getActorCount(){
		return this.actorCount;
	}

	public void setActorCount(int _actorCount){
		this.actorCount=_actorCount;
	}

	public int getPutX(){
		return this.putX;
	}

	public void setPutX(int _putX){
		this.putX=_putX;
	}

	public int getPutY(){
		return this.putY;
	}

	public void setPutY(int _putY){
		this.putY=_putY;
	}

	/// <summary>
	/// 4 (groupId) + 8 (opBattleTickTime) + 8 (actorId) + 4 (actorCount) + 4 (putX) + 4 (putY) =
	/// 32.
	/// </summary>
	public int GetBufSize(){

		int dataLen=32;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=34;return dataLen;
	}

	/// <summary>
	/// Field order must match PutUnzipBuf exactly; actorCount sits between actorId and putX.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		groupId=_buf.getInt();
		opBattleTickTime=_buf.getLong();
		actorId=_buf.getLong();
		actorCount=_buf.getInt();
		putX=_buf.getInt();
		putY=_buf.getInt();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putInt(groupId);
		_buf.putLong(opBattleTickTime);
		_buf.putLong(actorId);
		_buf.putInt(actorCount);
		_buf.putInt(putX);
		_buf.putInt(putY);
	}

	/// <summary>
	/// Example: 32+2 = 34 bytes, the first two both 10.
	/// </summary>
	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(10);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(10);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

/// <summary>
/// Main order 10, sub order 11, carrying the same fields as the sub order 10 class without
/// actorCount.
/// </summary>
public class ZALSALIO_010_011_PutPreBuilding:_IALProtocolStructure{

	private	int	groupId;

	private	long	opBattleTickTime;

	private	long	actorId;

	private	int	putX;

	private	int	putY;

	public ZALSALIO_010_011_PutPreBuilding(){
		groupId=0;
		opBattleTickTime=0;
		actorId=0;
		putX=0;
		putY=0;
	}

	public byte getMainOrder(){
		return 10;
	}

	public byte getSubOrder(){
		return 11;
	}

	public int getGroupId(){
		return this.groupId;
	}

	public void setGroupId(int _groupId){
		this.groupId=_groupId;
	}

	public long getOpBattleTickTime(){
		return this.opBattleTickTime;
	}

	public void setOpBattleTickTime(long _opBattleTickTime){
		this.opBattleTickTime=_opBattleTickTime;
	}

	public long getActorId(){
		return this.actorId;
	}

	public void setActorId(long _actorId){
		this.actorId=_actorId;
	}

	public int getPutX(){
		return this.putX;
	}

	public void setPutX(int _putX){
		this.putX=_putX;
	}

	public int getPutY(){
		return this.putY;
	}

	public void setPutY(int _putY){
		this.putY=_putY;
	}

	/// <summary>
	/// 4 (groupId) + 8 (opBattleTickTime) + 8 (actorId) + 4 (putX) + 4 (putY) = 28.
	/// </summary>
	public int GetBufSize(){

		int dataLen=28;return dataLen;
	}

	public int GetFullPackBufSize(){

		int dataLen=30;return dataLen;
	}

	/// <summary>
	/// putX follows actorId directly here, so this layout cannot be decoded by the sub order 10
	/// reader.
	/// </summary>
	public void ReadUnzipBuf(ALProtocolBuf _buf){
		groupId=_buf.getInt();
		opBattleTickTime=_buf.getLong();
		actorId=_buf.getLong();
		putX=_buf.getInt();
		putY=_buf.getInt();
	}

	public void PutUnzipBuf(ALProtocolBuf _buf){
		_buf.putInt(groupId);
		_buf.putLong(opBattleTickTime);
		_buf.putLong(actorId);
		_buf.putInt(putX);
		_buf.putInt(putY);
	}

	public byte[] makeFullPackage(){
		int _bufSize= GetBufSize()+2;
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		_buf.put(10);
		_buf.put(11);

		this.PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	/// <summary>
	/// Writes order bytes 10 and 11 and then the body at the caller's position; a null buffer is
	/// ignored.
	/// </summary>
	public void makeFullPackage(ALProtocolBuf _recBuf){
		if(_recBuf==null){
			return;
		}
		_recBuf.put(10);
		_recBuf.put(11);

		this.PutUnzipBuf(_recBuf);
	}

	public byte[] makePackage(){
		int _bufSize= GetBufSize();
		ALProtocolBuf _buf=ALProtocolBuf.allocate(_bufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}

	/// <summary>
	/// Expects the 28-byte body alone, starting at the first byte of the array.
	/// </summary>
	public void readPackage(byte[] _buf){
		ALProtocolBuf byteBuf = new ALProtocolBuf(_buf);
		ReadUnzipBuf(byteBuf);
	}

	public void readPackage(ALProtocolBuf _buf){
		ReadUnzipBuf(_buf);
	}

}

}
