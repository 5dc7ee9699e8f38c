/*
 * Turns per-actor battle records (AI target and path data, action and position states, buffs,
 * cooldowns and operation modes) to and from a flat byte layout through ALProtocolBuf. Every class
 * follows one pattern. GetBufSize returns the byte count of the fields PutUnzipBuf writes.
 * makePackage and makeFullPackage allocate that count, plus a two-byte order header for the full
 * form, and call PutUnzipBuf. readPackage wraps bytes and calls ReadUnzipBuf. ReadUnzipBuf must
 * read fields in exactly the order PutUnzipBuf writes them, because nothing in the stream marks
 * where one field ends. ActorAIInfo nests an ActorAIPathInfo and a list of ActorAIValueInfo, and
 * hands their bytes to their own Read and Put methods.
 */
using System.Collections.Generic;

namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// Actor的AI信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorAIInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 最后一次攻击目标的Sid
		/// </summary>
		private long lastTargetSid;
		/// <summary>
		/// 缓存的坐标
		/// </summary>
		private Common.Common_MapPos cachePos;
		/// <summary>
		/// 最后一次使用的释放策略中，AI节点序列化
		/// </summary>
		private int lastUseAINodeSerialize;
		/// <summary>
		/// Actor的AI寻路相关信息
		/// </summary>
		private ZALSALIO_010_002_Iner_ActorAIPathInfo aiPathInfo;
		/// <summary>
		/// 所有AI值列表
		/// </summary>
		private List<ZALSALIO_010_002_Iner_ActorAIValueInfo> aiValueList;

		/// <summary>
		/// The nested objects and the empty list are created here because ReadUnzipBuf fills them
		/// in place and PutUnzipBuf calls into them. Replacing cachePos or aiPathInfo with null
		/// through a setter would make both methods throw.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorAIInfo()
		{
			lastTargetSid = 0L;
			cachePos = new Common.Common_MapPos();
			lastUseAINodeSerialize = 0;
			aiPathInfo = new ZALSALIO_010_002_Iner_ActorAIPathInfo();
			aiValueList = new List<ZALSALIO_010_002_Iner_ActorAIValueInfo>();
		}

		/// <summary>
		/// Returns 0, as getSubOrder does; these two bytes form the header that makeFullPackage
		/// writes ahead of the fields.
		/// </summary>
		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public long getLastTargetSid()
		{
			return this.lastTargetSid;
		}

		public void setLastTargetSid(long _lastTargetSid)
		{
			this.lastTargetSid = _lastTargetSid;
		}

		public Common.Common_MapPos getCachePos()
		{
			return this.cachePos;
		}

		/// <summary>
		/// Keeps the reference passed in without copying it, so later changes to that object show
		/// up in what PutUnzipBuf writes.
		/// </summary>
		public void setCachePos(Common.Common_MapPos _cachePos)
		{
			this.cachePos = _cachePos;
		}

		public int getLastUseAINodeSerialize()
		{
			return this.lastUseAINodeSerialize;
		}

		public void setLastUseAINodeSerialize(int _lastUseAINodeSerialize)
		{
			this.lastUseAINodeSerialize = _lastUseAINodeSerialize;
		}

		public ZALSALIO_010_002_Iner_ActorAIPathInfo getAiPathInfo()
		{
			return this.aiPathInfo;
		}

		public void setAiPathInfo(ZALSALIO_010_002_Iner_ActorAIPathInfo _aiPathInfo)
		{
			this.aiPathInfo = _aiPathInfo;
		}

		/// <summary>
		/// Returns the live list itself, so entries added or removed through it change both
		/// GetBufSize and the encoded output.
		/// </summary>
		public List<ZALSALIO_010_002_Iner_ActorAIValueInfo> getAiValueList()
		{
			return this.aiValueList;
		}

		/// <summary>
		/// Appends one entry at the end. List order is kept on the wire, since PutUnzipBuf writes
		/// entries by index.
		/// </summary>
		public void addAiValueList(ZALSALIO_010_002_Iner_ActorAIValueInfo _aiValueList)
		{
			this.aiValueList.Add(_aiValueList);
		}

		/// <summary>
		/// Counts the bytes PutUnzipBuf writes. The fixed 40 covers lastTargetSid (8),
		/// lastUseAINodeSerialize (4), aiPathInfo (20) and 8 for cachePos, the same size
		/// ActorAIPathInfo allots prePos. Then come 2 bytes for the short count and 8 per entry.
		/// Example: three entries give 40 + 2 + 24 = 66.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 40;
			_l += 2 + aiValueList.Count * 8;
			return _l;
		}

		/// <summary>
		/// GetBufSize plus the two order bytes, so three entries give 68, the size
		/// makeFullPackage() allocates.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int _l = 42;
			_l += 2 + aiValueList.Count * 8;
			return _l;
		}

		/// <summary>
		/// Reads in the same order PutUnzipBuf writes. cachePos and aiPathInfo are filled in place
		/// rather than replaced.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			lastTargetSid = _buf.getLong();
			cachePos.ReadUnzipBuf(_buf);
			lastUseAINodeSerialize = _buf.getInt();
			aiPathInfo.ReadUnzipBuf(_buf);
			// The entry count is a 16-bit short; a zero or negative value makes the loop read no
			// entries.
			short _aiValueList_len = _buf.getShort();
			for(int i = 0;i < _aiValueList_len;i++)
			{
				// Each decoded entry is appended after whatever the list already holds, so only a
				// fresh instance ends up with just the decoded entries.
				ZALSALIO_010_002_Iner_ActorAIValueInfo _ref_aiValueList = new ZALSALIO_010_002_Iner_ActorAIValueInfo();
				_ref_aiValueList.ReadUnzipBuf(_buf);
				aiValueList.Add(_ref_aiValueList);
			}
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(lastTargetSid);
			cachePos.PutUnzipBuf(_buf);
			_buf.putInt(lastUseAINodeSerialize);
			aiPathInfo.PutUnzipBuf(_buf);
			// The count is cast to short to match the two bytes GetBufSize reserves and the
			// getShort that ReadUnzipBuf uses.
			_buf.putShort((short)aiValueList.Count);
			for(int i = 0;i < aiValueList.Count;i++)
			{
				aiValueList[i].PutUnzipBuf(_buf);
			}
		}

		/// <summary>
		/// Allocates GetBufSize() + 2, the value GetFullPackBufSize returns. It writes the two
		/// order bytes, both 0, and then the fields.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// Writes the header and fields into a caller's buffer, which needs GetFullPackBufSize
		/// bytes of room. A null buffer makes it return without writing.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Produces only the field bytes, with no order header. This is the form readPackage
		/// expects.
		/// </summary>
		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// Decodes from the start of the array. makeFullPackage output passed here would have its
		/// two header bytes read as part of lastTargetSid.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		/// <summary>
		/// Decodes from the buffer's current position, so with a full package the caller must
		/// consume the two order bytes first.
		/// </summary>
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Actor的AI寻路相关信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorAIPathInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 当前所在线段的开始点位置的点ID
		/// </summary>
		private int segmentBeginPointId;
		/// <summary>
		/// 前一个点位置
		/// </summary>
		private Common.Common_MapPos prePos;
		/// <summary>
		/// angle的正余弦值（有正负，用于区分移动方向）
		/// </summary>
		private float sinAngle;
		/// <summary>
		/// 运动轨迹的半径（grid = float * 2^15）
		/// </summary>
		private float radius;

		/// <summary>
		/// prePos is created here because ReadUnzipBuf fills it in place and PutUnzipBuf writes
		/// through it.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorAIPathInfo()
		{
			segmentBeginPointId = 0;
			prePos = new Common.Common_MapPos();
			sinAngle = 0f;
			radius = 0f;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public int getSegmentBeginPointId()
		{
			return this.segmentBeginPointId;
		}

		public void setSegmentBeginPointId(int _segmentBeginPointId)
		{
			this.segmentBeginPointId = _segmentBeginPointId;
		}

		public Common.Common_MapPos getPrePos()
		{
			return this.prePos;
		}

		/// <summary>
		/// Stores the given object itself; a null here would make PutUnzipBuf and ReadUnzipBuf
		/// throw.
		/// </summary>
		public void setPrePos(Common.Common_MapPos _prePos)
		{
			this.prePos = _prePos;
		}

		public float getSinAngle()
		{
			return this.sinAngle;
		}

		public void setSinAngle(float _sinAngle)
		{
			this.sinAngle = _sinAngle;
		}

		public float getRadius()
		{
			return this.radius;
		}

		public void setRadius(float _radius)
		{
			this.radius = _radius;
		}

		/// <summary>
		/// 20 bytes: segmentBeginPointId (4), prePos (8), sinAngle (4) and radius (4).
		/// ActorAIInfo's constant 40 includes these 20, so a change here must be mirrored there.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 20;
			return _l;
		}

		/// <summary>
		/// The 20 field bytes plus the two order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int _l = 22;
			return _l;
		}

		/// <summary>
		/// Field order matches PutUnzipBuf, with the two floats last. ActorAIInfo calls this in the
		/// middle of its own read, so a mismatch would shift every field after it.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			segmentBeginPointId = _buf.getInt();
			prePos.ReadUnzipBuf(_buf);
			sinAngle = _buf.getFloat();
			radius = _buf.getFloat();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(segmentBeginPointId);
			prePos.PutUnzipBuf(_buf);
			_buf.putFloat(sinAngle);
			_buf.putFloat(radius);
		}

		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// A null buffer makes it return without writing anything.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// Expects the header-less bytes that makePackage produces.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// AI值key-value对
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorAIValueInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// key
		/// </summary>
		private int key;
		/// <summary>
		/// value
		/// </summary>
		private int value;

		/// <summary>
		/// Both key and value start at 0.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorAIValueInfo()
		{
			key = 0;
			value = 0;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public int getKey()
		{
			return this.key;
		}

		public void setKey(int _key)
		{
			this.key = _key;
		}

		public int getValue()
		{
			return this.value;
		}

		public void setValue(int _value)
		{
			this.value = _value;
		}

		/// <summary>
		/// Two 4-byte ints. ActorAIInfo's size counts 8 bytes per list entry, taken from this size.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 8;
			return _l;
		}

		public int GetFullPackBufSize()
		{
			int _l = 10;
			return _l;
		}

		/// <summary>
		/// key is read before value, the same order PutUnzipBuf writes; swapping one side only
		/// would exchange the two numbers.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			key = _buf.getInt();
			value = _buf.getInt();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(key);
			_buf.putInt(value);
		}

		/// <summary>
		/// Yields a 10-byte array: two zero order bytes, then key and value.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Yields an 8-byte array holding key then value, with no header.
		/// </summary>
		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// 行为状态数据
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorActionStateInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 行为序列号
		/// </summary>
		private long serialize;
		/// <summary>
		/// 开始时刻（毫秒）
		/// </summary>
		private long beginTime;
		/// <summary>
		/// 行为状态
		/// </summary>
		private int state;
		/// <summary>
		/// 自定义数据
		/// </summary>
		private byte[] stateInfo;

		/// <summary>
		/// stateInfo starts null, which GetBufSize counts as zero payload bytes.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorActionStateInfo()
		{
			serialize = 0L;
			beginTime = 0L;
			state = 0;
			stateInfo = null;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public long getSerialize()
		{
			return this.serialize;
		}

		public void setSerialize(long _serialize)
		{
			this.serialize = _serialize;
		}

		public long getBeginTime()
		{
			return this.beginTime;
		}

		public void setBeginTime(long _beginTime)
		{
			this.beginTime = _beginTime;
		}

		public int getState()
		{
			return this.state;
		}

		public void setState(int _state)
		{
			this.state = _state;
		}

		public byte[] getStateInfo()
		{
			return this.stateInfo;
		}

		/// <summary>
		/// Stores the array reference as given; later edits to that array change what PutUnzipBuf
		/// writes.
		/// </summary>
		public void setStateInfo(byte[] _stateInfo)
		{
			this.stateInfo = _stateInfo;
		}

		/// <summary>
		/// 20 fixed bytes cover serialize and beginTime (8 each) and state (4). The stateInfo block
		/// adds 4 bytes in every case, null included, plus the array length. Example: a 10-byte
		/// stateInfo gives 20 + 4 + 10 = 34.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 20;
			_l += 4 + (null==stateInfo?0:stateInfo.Length);
			return _l;
		}

		/// <summary>
		/// Example: the same 10-byte stateInfo gives 22 + 4 + 10 = 36.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int _l = 22;
			_l += 4 + (null==stateInfo?0:stateInfo.Length);
			return _l;
		}

		/// <summary>
		/// stateInfo, the only field of variable length, comes last in both directions and is
		/// replaced by whatever getByteBuffer returns.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			serialize = _buf.getLong();
			beginTime = _buf.getLong();
			state = _buf.getInt();
			stateInfo = _buf.getByteBuffer();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(serialize);
			_buf.putLong(beginTime);
			_buf.putInt(state);
			_buf.putByteBuffer(stateInfo);
		}

		/// <summary>
		/// For a null stateInfo this allocates 20 + 4 + 2 = 26 bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// Expects header-less bytes. The byte block is read last, so it takes its length from the
		/// stream rather than from the array size.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// BUF信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorBufInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 序列号
		/// </summary>
		private long serialize;
		/// <summary>
		/// BUF类型
		/// </summary>
		private long bufId;
		/// <summary>
		/// 施法者SID
		/// </summary>
		private long casterSid;
		/// <summary>
		/// 当前时间
		/// </summary>
		private long currentTime;
		/// <summary>
		/// 持续时间
		/// </summary>
		private long durationTime;
		/// <summary>
		/// 触发间隔时间
		/// </summary>
		private long intervalTime;
		/// <summary>
		/// 间隔次数
		/// </summary>
		private int intervalCount;
		/// <summary>
		/// 触发次数
		/// </summary>
		private int triggerCount;
		/// <summary>
		/// 层数
		/// </summary>
		private int layer;
		/// <summary>
		/// 护盾值
		/// </summary>
		private float shield;
		/// <summary>
		/// 免疫次数
		/// </summary>
		private int parryCount;

		/// <summary>
		/// All eleven fields start at zero.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorBufInfo()
		{
			serialize = 0L;
			bufId = 0L;
			casterSid = 0L;
			currentTime = 0L;
			durationTime = 0L;
			intervalTime = 0L;
			intervalCount = 0;
			triggerCount = 0;
			layer = 0;
			shield = 0f;
			parryCount = 0;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public long getSerialize()
		{
			return this.serialize;
		}

		public void setSerialize(long _serialize)
		{
			this.serialize = _serialize;
		}

		public long getBufId()
		{
			return this.bufId;
		}

		public void setBufId(long _bufId)
		{
			this.bufId = _bufId;
		}

		public long getCasterSid()
		{
			return this.casterSid;
		}

		public void setCasterSid(long _casterSid)
		{
			this.casterSid = _casterSid;
		}

		public long getCurrentTime()
		{
			return this.currentTime;
		}

		public void setCurrentTime(long _currentTime)
		{
			this.currentTime = _currentTime;
		}

		public long getDurationTime()
		{
			return this.durationTime;
		}

		public void setDurationTime(long _durationTime)
		{
			this.durationTime = _durationTime;
		}

		public long getIntervalTime()
		{
			return this.intervalTime;
		}

		public void setIntervalTime(long _intervalTime)
		{
			this.intervalTime = _intervalTime;
		}

		public int getIntervalCount()
		{
			return this.intervalCount;
		}

		public void setIntervalCount(int _intervalCount)
		{
			this.intervalCount = _intervalCount;
		}

		public int getTriggerCount()
		{
			return this.triggerCount;
		}

		public void setTriggerCount(int _triggerCount)
		{
			this.triggerCount = _triggerCount;
		}

		public int getLayer()
		{
			return this.layer;
		}

		public void setLayer(int _layer)
		{
			this.layer = _layer;
		}

		public float getShield()
		{
			return this.shield;
		}

		public void setShield(float _shield)
		{
			this.shield = _shield;
		}

		public int getParryCount()
		{
			return this.parryCount;
		}

		public void setParryCount(int _parryCount)
		{
			this.parryCount = _parryCount;
		}

		/// <summary>
		/// 68 bytes: six longs (48), then intervalCount, triggerCount, layer, shield and parryCount
		/// at 4 bytes each (20).
		/// </summary>
		public int GetBufSize()
		{
			int _l = 68;
			return _l;
		}

		public int GetFullPackBufSize()
		{
			int _l = 70;
			return _l;
		}

		/// <summary>
		/// Follows the write order exactly. shield is a float between two ints, so moving it in
		/// only one of the two methods would scramble both neighbours.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			serialize = _buf.getLong();
			bufId = _buf.getLong();
			casterSid = _buf.getLong();
			currentTime = _buf.getLong();
			durationTime = _buf.getLong();
			intervalTime = _buf.getLong();
			intervalCount = _buf.getInt();
			triggerCount = _buf.getInt();
			layer = _buf.getInt();
			shield = _buf.getFloat();
			parryCount = _buf.getInt();
		}

		/// <summary>
		/// Any field added here needs the same position in ReadUnzipBuf and its size added to both
		/// size methods.
		/// </summary>
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(serialize);
			_buf.putLong(bufId);
			_buf.putLong(casterSid);
			_buf.putLong(currentTime);
			_buf.putLong(durationTime);
			_buf.putLong(intervalTime);
			_buf.putInt(intervalCount);
			_buf.putInt(triggerCount);
			_buf.putInt(layer);
			_buf.putFloat(shield);
			_buf.putInt(parryCount);
		}

		/// <summary>
		/// Allocates 70 bytes: two zero order bytes and the 68 field bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// CD信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorCDInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 共享CD组
		/// </summary>
		private long cdGroupId;
		/// <summary>
		/// 总CD时间
		/// </summary>
		private float cdTotalTime;
		/// <summary>
		/// 剩余CD时间
		/// </summary>
		private float time;

		/// <summary>
		/// cdGroupId and both times start at zero.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorCDInfo()
		{
			cdGroupId = 0L;
			cdTotalTime = 0f;
			time = 0f;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public long getCdGroupId()
		{
			return this.cdGroupId;
		}

		public void setCdGroupId(long _cdGroupId)
		{
			this.cdGroupId = _cdGroupId;
		}

		public float getCdTotalTime()
		{
			return this.cdTotalTime;
		}

		public void setCdTotalTime(float _cdTotalTime)
		{
			this.cdTotalTime = _cdTotalTime;
		}

		public float getTime()
		{
			return this.time;
		}

		public void setTime(float _time)
		{
			this.time = _time;
		}

		/// <summary>
		/// 16 bytes: cdGroupId (8), cdTotalTime (4) and time (4).
		/// </summary>
		public int GetBufSize()
		{
			int _l = 16;
			return _l;
		}

		public int GetFullPackBufSize()
		{
			int _l = 18;
			return _l;
		}

		/// <summary>
		/// cdTotalTime is read before time, the order PutUnzipBuf writes. Both are floats of the
		/// same size, so a swap on one side would go unnoticed in size checks.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			cdGroupId = _buf.getLong();
			cdTotalTime = _buf.getFloat();
			time = _buf.getFloat();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(cdGroupId);
			_buf.putFloat(cdTotalTime);
			_buf.putFloat(time);
		}

		/// <summary>
		/// Allocates 18 bytes: two zero order bytes and the 16 field bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// 行动模式数据
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorOperationInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 行动模式Id
		/// </summary>
		private int operationId;
		/// <summary>
		/// 是否共享行动模式
		/// </summary>
		private bool isShareOp;
		/// <summary>
		/// 行动模式开始时间
		/// </summary>
		private float operationBeginTime;

		/// <summary>
		/// The bool starts false and is written as byte 0.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorOperationInfo()
		{
			operationId = 0;
			isShareOp = false;
			operationBeginTime = 0f;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public int getOperationId()
		{
			return this.operationId;
		}

		public void setOperationId(int _operationId)
		{
			this.operationId = _operationId;
		}

		public bool getIsShareOp()
		{
			return this.isShareOp;
		}

		public void setIsShareOp(bool _isShareOp)
		{
			this.isShareOp = _isShareOp;
		}

		public float getOperationBeginTime()
		{
			return this.operationBeginTime;
		}

		public void setOperationBeginTime(float _operationBeginTime)
		{
			this.operationBeginTime = _operationBeginTime;
		}

		/// <summary>
		/// 9 bytes: operationId (4), one byte for isShareOp and operationBeginTime (4). The odd
		/// total comes from the single-byte bool.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 9;
			return _l;
		}

		public int GetFullPackBufSize()
		{
			int _l = 11;
			return _l;
		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			operationId = _buf.getInt();
			// Any nonzero byte reads as true, while PutUnzipBuf writes only 1 or 0.
			isShareOp = (_buf.get() != 0 ? true : false);
			operationBeginTime = _buf.getFloat();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(operationId);
			_buf.put(isShareOp ? (byte)1:(byte)0);
			_buf.putFloat(operationBeginTime);
		}

		/// <summary>
		/// Allocates 11 bytes: two zero order bytes and the 9 field bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// 位置状态信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorPosStateInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 中心位置（用于计算圆形、扇形区域的方向）
		/// </summary>
		private Common.Common_MapPos centerPos;
		/// <summary>
		/// 序列号
		/// </summary>
		private long serialize;
		/// <summary>
		/// 位置状态
		/// </summary>
		private int state;
		/// <summary>
		/// 开始计时（毫秒）
		/// </summary>
		private long posBeginTimeMS;
		/// <summary>
		/// 结束计时（毫秒）
		/// </summary>
		private long posEndTimeMS;
		/// <summary>
		/// 目标位置
		/// </summary>
		private Common.Common_MapPos pos;
		/// <summary>
		/// 其它信息
		/// </summary>
		private byte[] stateOtherInfo;

		/// <summary>
		/// centerPos and pos are created here because both Read and Put call into them;
		/// stateOtherInfo starts null.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorPosStateInfo()
		{
			centerPos = new Common.Common_MapPos();
			serialize = 0L;
			state = 0;
			posBeginTimeMS = 0L;
			posEndTimeMS = 0L;
			pos = new Common.Common_MapPos();
			stateOtherInfo = null;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public Common.Common_MapPos getCenterPos()
		{
			return this.centerPos;
		}

		public void setCenterPos(Common.Common_MapPos _centerPos)
		{
			this.centerPos = _centerPos;
		}

		public long getSerialize()
		{
			return this.serialize;
		}

		public void setSerialize(long _serialize)
		{
			this.serialize = _serialize;
		}

		public int getState()
		{
			return this.state;
		}

		public void setState(int _state)
		{
			this.state = _state;
		}

		public long getPosBeginTimeMS()
		{
			return this.posBeginTimeMS;
		}

		public void setPosBeginTimeMS(long _posBeginTimeMS)
		{
			this.posBeginTimeMS = _posBeginTimeMS;
		}

		public long getPosEndTimeMS()
		{
			return this.posEndTimeMS;
		}

		public void setPosEndTimeMS(long _posEndTimeMS)
		{
			this.posEndTimeMS = _posEndTimeMS;
		}

		public Common.Common_MapPos getPos()
		{
			return this.pos;
		}

		public void setPos(Common.Common_MapPos _pos)
		{
			this.pos = _pos;
		}

		public byte[] getStateOtherInfo()
		{
			return this.stateOtherInfo;
		}

		public void setStateOtherInfo(byte[] _stateOtherInfo)
		{
			this.stateOtherInfo = _stateOtherInfo;
		}

		/// <summary>
		/// 44 bytes: centerPos (8), serialize (8), state (4), posBeginTimeMS and posEndTimeMS (8
		/// each) and pos (8). stateOtherInfo then adds 4 bytes plus its length. Example: a null
		/// stateOtherInfo gives 44 + 4 + 0 = 48.
		/// </summary>
		public int GetBufSize()
		{
			int _l = 44;
			_l += 4 + (null==stateOtherInfo?0:stateOtherInfo.Length);
			return _l;
		}

		/// <summary>
		/// Example: a 6-byte stateOtherInfo gives 46 + 4 + 6 = 56.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int _l = 46;
			_l += 4 + (null==stateOtherInfo?0:stateOtherInfo.Length);
			return _l;
		}

		/// <summary>
		/// centerPos comes first and pos after the two times, so the two positions are not next to
		/// each other in the stream. stateOtherInfo is last because its length comes from the
		/// stream.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			centerPos.ReadUnzipBuf(_buf);
			serialize = _buf.getLong();
			state = _buf.getInt();
			posBeginTimeMS = _buf.getLong();
			posEndTimeMS = _buf.getLong();
			pos.ReadUnzipBuf(_buf);
			stateOtherInfo = _buf.getByteBuffer();
		}

		/// <summary>
		/// Write order must stay the same as ReadUnzipBuf's; both map positions write through their
		/// own PutUnzipBuf.
		/// </summary>
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			centerPos.PutUnzipBuf(_buf);
			_buf.putLong(serialize);
			_buf.putInt(state);
			_buf.putLong(posBeginTimeMS);
			_buf.putLong(posEndTimeMS);
			pos.PutUnzipBuf(_buf);
			_buf.putByteBuffer(stateOtherInfo);
		}

		/// <summary>
		/// For a null stateOtherInfo this allocates 48 + 2 = 50 bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		/// <summary>
		/// Expects the header-less form that makePackage produces.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}


	/// <summary>
	/// 技能CD信息
	/// </summary>
	public class ZALSALIO_010_002_Iner_ActorSkillCDInfo : ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// 技能Id
		/// </summary>
		private long skillId;
		/// <summary>
		/// 等级
		/// </summary>
		private int level;
		/// <summary>
		/// 总CD时间
		/// </summary>
		private float cdTotalTime;
		/// <summary>
		/// 剩余CD时间
		/// </summary>
		private float time;
		/// <summary>
		/// 光环类型下一次的间隔Tick触发时间（时间毫秒）
		/// </summary>
		private long auraIntervalTickTime;

		/// <summary>
		/// All five fields start at zero.
		/// </summary>
		public ZALSALIO_010_002_Iner_ActorSkillCDInfo()
		{
			skillId = 0L;
			level = 0;
			cdTotalTime = 0f;
			time = 0f;
			auraIntervalTickTime = 0L;
		}

		public byte getMainOrder()
		{
			return 0;
		}

		public byte getSubOrder()
		{
			return 0;
		}

		public long getSkillId()
		{
			return this.skillId;
		}

		public void setSkillId(long _skillId)
		{
			this.skillId = _skillId;
		}

		public int getLevel()
		{
			return this.level;
		}

		public void setLevel(int _level)
		{
			this.level = _level;
		}

		public float getCdTotalTime()
		{
			return this.cdTotalTime;
		}

		public void setCdTotalTime(float _cdTotalTime)
		{
			this.cdTotalTime = _cdTotalTime;
		}

		public float getTime()
		{
			return this.time;
		}

		public void setTime(float _time)
		{
			this.time = _time;
		}

		public long getAuraIntervalTickTime()
		{
			return this.auraIntervalTickTime;
		}

		public void setAuraIntervalTickTime(long _auraIntervalTickTime)
		{
			this.auraIntervalTickTime = _auraIntervalTickTime;
		}

		/// <summary>
		/// 28 bytes: skillId (8), level (4), cdTotalTime and time (4 each) and auraIntervalTickTime
		/// (8).
		/// </summary>
		public int GetBufSize()
		{
			int _l = 28;
			return _l;
		}

		public int GetFullPackBufSize()
		{
			int _l = 30;
			return _l;
		}

		/// <summary>
		/// The two longs sit at the two ends with the int and floats between, the same order
		/// PutUnzipBuf writes.
		/// </summary>
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			skillId = _buf.getLong();
			level = _buf.getInt();
			cdTotalTime = _buf.getFloat();
			time = _buf.getFloat();
			auraIntervalTickTime = _buf.getLong();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(skillId);
			_buf.putInt(level);
			_buf.putFloat(cdTotalTime);
			_buf.putFloat(time);
			_buf.putLong(auraIntervalTickTime);
		}

		/// <summary>
		/// Allocates 30 bytes: two zero order bytes and the 28 field bytes.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int _bufSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if(null == _recBuf) return;
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Allocates exactly 28 bytes, the form readPackage decodes.
		/// </summary>
		public byte[] makePackage()
		{
			int _bufSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(_bufSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALBasicProtocolPack.ALProtocolBuf _inBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_inBuf);
		}

		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
