namespace OBLANOR {
namespace p016_ActivityOp {
/// <summary>
///     (活动)活动界面初始化数据请求
/// </summary>
public class OBLANOR_016_001_ReqActivityData: ALBasicProtocolPack._IALProtocolStructure
{
	/// <summary>
	/// This request carries no fields, so its body is empty and only the two header bytes go on the
	/// wire.
	/// </summary>
	public OBLANOR_016_001_ReqActivityData()
	{
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		// The main order is 16 for every message in this file. Together with the sub order, it is
		// the pair the receiver uses to pick the class that decodes the body.
		return 16;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		// The sub order only has to be unique within main order 16. The same sub order under
		// another main order names a different message.
		return 1;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// The body size is 0 because there are no fields. makePackage therefore allocates an empty
		// buffer and returns no bytes.
		int retSize = 0;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// The full size is the two header bytes (main order, then sub order) plus an empty body.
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
		// The 2 added here is the header, one byte each for main and sub order. It must stay equal
		// to the difference between GetFullPackBufSize and GetBufSize.
		int packSize = GetBufSize() + 2 ;
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		// The header goes in main order first, then sub order, ahead of the body. A reader has to
		// take them in that same order.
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
		// A null target buffer makes this overload write nothing and return quietly. The caller
		// gets no sign that nothing was packed.
		if ( _recBuf == null ) {
			return;
		}
		// This overload appends to the caller's buffer at its current position. That buffer must
		// already have room for GetFullPackBufSize bytes.
		_recBuf.put(getMainOrder ());
		_recBuf.put(getSubOrder ());
		PutUnzipBuf(_recBuf);
	}

	/// <summary>
	///    生成unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public byte[] makePackage () {
		// makePackage yields only the body, with no header. It pairs with readPackage, which also
		// expects a headerless body.
		int packSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf packBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(packSize);
		PutUnzipBuf(packBuf);
		return packBuf.getBuf();
	}

	/// <summary>
	///    解unzip内容(无包头 ALProtocolBuf格式)
	/// <summary>
	public void readPackage ( byte[] _buf ) {
		// The bytes are wrapped as a headerless body, so the main and sub order must already be
		// stripped before they reach here.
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
///     (活动)活动步骤完成
/// </summary>
public class OBLANOR_016_003_ReqActivityDone: ALBasicProtocolPack._IALProtocolStructure
{
	// 25:活动ID
	private long activityId;
	// 25:任务步聚ID
	private int step;
	// 2:完成次数
	private int doneTime;

	/// <summary>
	/// All fields start at 0, so an unset field is sent as 0.
	/// </summary>
	public OBLANOR_016_003_ReqActivityDone()
	{
		activityId = 0;
		step = 0;
		doneTime = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 16;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 3;
	}

	/// <summary>
	///     25:活动ID
	/// </summary>
	public long getActivityId()
	{
		return activityId;
	}

	public void setActivityId(long _activityId)
	{
		activityId = _activityId;
	}

	/// <summary>
	///     25:任务步聚ID
	/// </summary>
	public int getStep()
	{
		return step;
	}

	public void setStep(int _step)
	{
		step = _step;
	}

	/// <summary>
	///     2:完成次数
	/// </summary>
	public int getDoneTime()
	{
		return doneTime;
	}

	public void setDoneTime(int _doneTime)
	{
		doneTime = _doneTime;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 16 = 8 for the long activityId + 4 for step + 4 for doneTime. This must change whenever
		// a field is added or its type changes.
		int retSize = 16;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 18 = 16 bytes of body + 2 header bytes.
		int retSize = 18;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// The fields are read in the exact order PutUnzipBuf writes them: long, int, int. Any
		// reordering on one side misaligns every later field.
		activityId = _buf.getLong();	// 25:活动ID
		step = _buf.getInt();	// 25:任务步聚ID
		doneTime = _buf.getInt();	// 2:完成次数
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// The write order here sets the wire layout. The server expects activityId, then step,
		// then doneTime.
		_buf.putLong(activityId);	// 25:活动ID
		_buf.putInt(step);	// 25:任务步聚ID
		_buf.putInt(doneTime);	// 2:完成次数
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
///     (成就)成就初始化数据请求
/// </summary>
public class OBLANOR_016_011_ReqAchieveData: ALBasicProtocolPack._IALProtocolStructure
{
	/// <summary>
	/// This message has an empty body, like the activity data request, and is sent as header bytes
	/// 16, 11.
	/// </summary>
	public OBLANOR_016_011_ReqAchieveData()
	{
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 16;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 11;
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
///     (成就)成就完成
/// </summary>
public class OBLANOR_016_013_ReqAchieveDone: ALBasicProtocolPack._IALProtocolStructure
{
	// 25:成就ID
	private long achieveId;
	// 25:任务步聚ID
	private int step;

	public OBLANOR_016_013_ReqAchieveDone()
	{
		achieveId = 0;
		step = 0;
	}

	/// <summary>
	///    获取主协议号
	/// <summary>
	public byte getMainOrder ()
	{
		return 16;
	}

	/// <summary>
	///    获取子协议号
	/// <summary>
	public byte getSubOrder ()
	{
		return 13;
	}

	/// <summary>
	///     25:成就ID
	/// </summary>
	public long getAchieveId()
	{
		return achieveId;
	}

	public void setAchieveId(long _achieveId)
	{
		achieveId = _achieveId;
	}

	/// <summary>
	///     25:任务步聚ID
	/// </summary>
	public int getStep()
	{
		return step;
	}

	public void setStep(int _step)
	{
		step = _step;
	}

	/// <summary>
	///    获取unzip包体大小
	/// <summary>
	public int GetBufSize()
	{
		// 12 = 8 for the long achieveId + 4 for the int step.
		int retSize = 12;
		return retSize;
	}

	/// <summary>
	///    获取含有包头的整个包的大小
	/// <summary>
	public int GetFullPackBufSize()
	{
		// 14 = 12 bytes of body + 2 header bytes.
		int retSize = 14;
		return retSize;
	}

	/// <summary>
	///    从unzip流中将数据读出
	/// <summary>
	public void ReadUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		// The read order must match the write order below: the long first, then the int.
		achieveId = _buf.getLong();	// 25:成就ID
		step = _buf.getInt();	// 25:任务步聚ID
	}

	/// <summary>
	///    将数据放入unzip流
	/// <summary>
	public void PutUnzipBuf ( ALBasicProtocolPack.ALProtocolBuf _buf )
	{
		_buf.putLong(achieveId);	// 25:成就ID
		_buf.putInt(step);	// 25:任务步聚ID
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
