namespace OBLANOR {
namespace p017_CasualOp {
/// <summary>
///     设置所有阵容信息
/// </summary>
public class OBLANOR_017_001_ReqSetLineupInAll: ALBasicProtocolPack._IALProtocolStructure
{
	// 42:阵容
	private Common.Common_Lineup lineup;

	/// <summary>
	/// lineup is created here, so GetBufSize and PutUnzipBuf can call into it without a null check.
	/// Passing null to setLineup would break both.
	/// </summary>
	public OBLANOR_017_001_ReqSetLineupInAll()
	{
		lineup = new Common.Common_Lineup();
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		// The main order is 17 for every message in this file, both client requests and server
		// replies.
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		// The server's reply, ZALSALIO_017_001_RetSetLineupInAll, uses the same main/sub pair
		// 17/1. The direction, not the numbers, tells them apart.
		return 1;
	}

	/// <summary>
	///     42:阵容
	/// </summary>
	public Common.Common_Lineup getLineup()
	{
		return lineup;
	}

	public void setLineup(Common.Common_Lineup _lineup)
	{
		lineup = _lineup;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		int retSize = 0;
		// The nested lineup is preceded by a 4-byte int holding its own length, so the 4 is added
		// to the lineup size. For example, a lineup of 20 bytes gives a body of 24.
		retSize += 4 + lineup.GetBufSize();
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		int retSize = 2;
		// 2 header bytes + 4-byte length prefix + the lineup's own size.
		retSize += 4 + lineup.GetBufSize();
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// The length prefix is read first, so that after the nested read the position can be
		// forced to exactly where the lineup ends.
		int lineupSize = _buf.getInt();
		int pos1_lineup = _buf.getCurPos();
		lineup.ReadUnzipBuf(_buf);	// 42:阵容
		// Jumping to the start position plus the declared length keeps the stream aligned, even if
		// Common_Lineup reads fewer or more bytes than the sender wrote, for instance when the two
		// sides define it differently.
		_buf.setPosition(pos1_lineup + lineupSize);
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// The prefix is computed from the lineup's current state. The lineup must not change
		// between this call and PutUnzipBuf, or the prefix will not match the bytes written.
		_buf.putInt(lineup.GetBufSize());
		lineup.PutUnzipBuf(_buf);	// 42:阵容
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     设置已拥有卡牌的阵容信息
/// </summary>
public class OBLANOR_017_002_ReqSetLineupInOwned: ALBasicProtocolPack._IALProtocolStructure
{
	// 44:配置方案ID
	private long teamConfigID;
	// 42:阵容
	private Common.Common_Lineup lineup;

	public OBLANOR_017_002_ReqSetLineupInOwned()
	{
		// teamConfigID defaults to 0 and lineup to a fresh, empty-constructed instance, so an
		// unset message still packs without errors.
		teamConfigID = 0;
		lineup = new Common.Common_Lineup();
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 2;
	}

	/// <summary>
	///     44:配置方案ID
	/// </summary>
	public long getTeamConfigID()
	{
		return teamConfigID;
	}

	public void setTeamConfigID(long _teamConfigID)
	{
		teamConfigID = _teamConfigID;
	}

	/// <summary>
	///     42:阵容
	/// </summary>
	public Common.Common_Lineup getLineup()
	{
		return lineup;
	}

	public void setLineup(Common.Common_Lineup _lineup)
	{
		lineup = _lineup;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// The base of 8 is the long teamConfigID. The length-prefixed lineup (4 + its size) is
		// added after it. For example, a lineup of 20 bytes gives 8 + 4 + 20 = 32.
		int retSize = 8;
		retSize += 4 + lineup.GetBufSize();
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 10 = 8 for teamConfigID + 2 header bytes. The prefixed lineup is added on top.
		int retSize = 10;
		retSize += 4 + lineup.GetBufSize();
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// teamConfigID comes before the lineup's length prefix on the wire, matching the write
		// order in PutUnzipBuf.
		teamConfigID = _buf.getLong();	// 44:配置方案ID
		int lineupSize = _buf.getInt();
		int pos1_lineup = _buf.getCurPos();
		lineup.ReadUnzipBuf(_buf);	// 42:阵容
		// The position is restored from the declared length, so any fields added after the lineup
		// start at the right offset.
		_buf.setPosition(pos1_lineup + lineupSize);
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// Write order: the long ID, then the int length of the lineup, then the lineup bytes. The
		// reader depends on exactly this sequence.
		_buf.putLong(teamConfigID);	// 44:配置方案ID
		_buf.putInt(lineup.GetBufSize());
		lineup.PutUnzipBuf(_buf);	// 42:阵容
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     查询卡牌选项
/// </summary>
public class OBLANOR_017_003_ReqQueryCardChoices: ALBasicProtocolPack._IALProtocolStructure
{
	/// <summary>
	/// This query has no parameters and is sent as header bytes 17, 3 with an empty body.
	/// </summary>
	public OBLANOR_017_003_ReqQueryCardChoices()
	{
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 3;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		int retSize = 0;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		int retSize = 2;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     选择卡牌
/// </summary>
public class OBLANOR_017_004_ReqChooseCard: ALBasicProtocolPack._IALProtocolStructure
{
	// 25:卡牌索引
	private int index;

	/// <summary>
	/// index defaults to 0, so sending without calling setIndex chooses index 0.
	/// </summary>
	public OBLANOR_017_004_ReqChooseCard()
	{
		index = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 4;
	}

	/// <summary>
	///     25:卡牌索引
	/// </summary>
	public int getIndex()
	{
		return index;
	}

	public void setIndex(int _index)
	{
		index = _index;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 4 bytes for the single int index.
		int retSize = 4;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 6 = 4 bytes of body + 2 header bytes.
		int retSize = 6;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		index = _buf.getInt();	// 25:卡牌索引
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putInt(index);	// 25:卡牌索引
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     选择知识点
/// </summary>
public class OBLANOR_017_005_ReqChooseRace: ALBasicProtocolPack._IALProtocolStructure
{
	// 25:知识ID
	private long race;

	/// <summary>
	/// race is a long here, even though it is sent as an ID. It defaults to 0.
	/// </summary>
	public OBLANOR_017_005_ReqChooseRace()
	{
		race = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 5;
	}

	/// <summary>
	///     25:知识ID
	/// </summary>
	public long getRace()
	{
		return race;
	}

	public void setRace(long _race)
	{
		race = _race;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 8 bytes for the single long race value.
		int retSize = 8;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 10 = 8 bytes of body + 2 header bytes.
		int retSize = 10;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		race = _buf.getLong();	// 25:知识ID
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putLong(race);	// 25:知识ID
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     加入休闲活动匹配
/// </summary>
public class OBLANOR_017_006_ReqJoinCasualMatch: ALBasicProtocolPack._IALProtocolStructure
{
	// 25:休闲活动ID
	private long casualId;

	/// <summary>
	/// casualId defaults to 0, so the ID must be set before sending for the server to see one.
	/// </summary>
	public OBLANOR_017_006_ReqJoinCasualMatch()
	{
		casualId = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 6;
	}

	/// <summary>
	///     25:休闲活动ID
	/// </summary>
	public long getCasualId()
	{
		return casualId;
	}

	public void setCasualId(long _casualId)
	{
		casualId = _casualId;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 8 bytes for the single long casualId.
		int retSize = 8;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 10 = 8 bytes of body + 2 header bytes.
		int retSize = 10;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		casualId = _buf.getLong();	// 25:休闲活动ID
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putLong(casualId);	// 25:休闲活动ID
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     请求休闲记录
/// </summary>
public class OBLANOR_017_007_ReqCasualStatList: ALBasicProtocolPack._IALProtocolStructure
{
	/// <summary>
	/// This request has an empty body and is sent as header bytes 17, 7.
	/// </summary>
	public OBLANOR_017_007_ReqCasualStatList()
	{
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 7;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		int retSize = 0;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		int retSize = 2;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     设置所有阵容信息
/// </summary>
public class ZALSALIO_017_001_RetSetLineupInAll: ALBasicProtocolPack._IALProtocolStructure
{
	// 2:错误码
	private int errCode;

	/// <summary>
	/// This is a server-to-client reply, normally filled by readPackage. errCode stays at 0 until a
	/// body is read.
	/// </summary>
	public ZALSALIO_017_001_RetSetLineupInAll()
	{
		errCode = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		// The sub order 1 matches the request OBLANOR_017_001_ReqSetLineupInAll, which lets the
		// reply be paired with that request.
		return 1;
	}

	/// <summary>
	///     2:错误码
	/// </summary>
	public int getErrCode()
	{
		return errCode;
	}

	public void setErrCode(int _errCode)
	{
		errCode = _errCode;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 4 bytes for the int errCode.
		int retSize = 4;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		int retSize = 6;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// Only the 4-byte errCode is read. The body must hold at least those 4 bytes after the
		// header has been stripped.
		errCode = _buf.getInt();	// 2:错误码
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putInt(errCode);	// 2:错误码
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

/// <summary>
///     设置已拥有卡牌的阵容信息
/// </summary>
public class ZALSALIO_017_002_RetSetLineupInOwned: ALBasicProtocolPack._IALProtocolStructure
{
	// 2:错误码
	private int errCode;

	/// <summary>
	/// This is the reply to the owned-cards lineup request. errCode is 0 until readPackage fills
	/// it.
	/// </summary>
	public ZALSALIO_017_002_RetSetLineupInOwned()
	{
		errCode = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 17;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		// The sub order 2 matches the request OBLANOR_017_002_ReqSetLineupInOwned.
		return 2;
	}

	/// <summary>
	///     2:错误码
	/// </summary>
	public int getErrCode()
	{
		return errCode;
	}

	public void setErrCode(int _errCode)
	{
		errCode = _errCode;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 4 bytes for the int errCode.
		int retSize = 4;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		int retSize = 6;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// This is the only field in the reply. Its width is fixed at 4 bytes, whatever the code
		// value.
		errCode = _buf.getInt();	// 2:错误码
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putInt(errCode);	// 2:错误码
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public byte[] makeFullPackage () {
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		packBuf.put (getMainOrder ());
		packBuf.put (getSubOrder ());
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    生成完整的包
	/// <summary>
	public void  makeFullPackage (ALBasicProtocolPack.ALProtocolBuf _recBuf)
	{
		if ( _recBuf == null ) {
			return;
		}
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf ( _buf );
		ReadUnzipBuf(buf);
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		ReadUnzipBuf(_buf);
	}
}

}
}
