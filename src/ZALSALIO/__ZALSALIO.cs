/*
 * Defines four fixed-size messages in the battle-op group, each with main order 10 and its own sub
 * order. Every class keeps a few number fields, writes them in one set order to an ALProtocolBuf
 * in PutUnzipBuf, and reads them back in the same order in ReadUnzipBuf. makePackage writes only
 * the fields. makeFullPackage writes the main and sub order bytes first, then the fields. The
 * readPackage overloads read no order bytes, so they expect data that starts at the first field.
 */
using UnityEngine;
using ALBasicProtocolPack;


namespace ZALSALIO
{
	namespace p010_BattleOp
	{
		/// <summary>
		/// ID:WCG_GS2GC_10_21_ReliveHeroNow# 节点：赠送英雄复活#
		/// </summary>
		public class ZALSALIO_010_021_ReliveHeroNow : _IALProtocolStructure
		{
			/// <summary>
			/// These three fields are written and read in this order: groupId, opBattleTickTime,
			/// heroActorId. Any new field has to be added to GetBufSize, GetFullPackBufSize,
			/// ReadUnzipBuf and PutUnzipBuf together.
			/// </summary>
			private int groupId;
			private long opBattleTickTime;
			private long heroActorId;

			public ZALSALIO_010_021_ReliveHeroNow()
			{
				groupId = 0;
				opBattleTickTime = 0;
				heroActorId = 0;
			}

			/// <summary>
			/// This value and getSubOrder must match the literal bytes that both makeFullPackage
			/// overloads write, because those methods do not call these getters.
			/// </summary>
			public byte getMainOrder()
			{
				return (byte)10;
			}

			public byte getSubOrder()
			{
				return (byte)21;
			}

			/// <summary>
			/// 战场号
			/// </summary>
			public int getGroupId()
			{
				return this.groupId;
			}

			/// <summary>
			/// 战场号
			/// </summary>
			public void setGroupId(int _groupId)
			{
				this.groupId = _groupId;
			}

			/// <summary>
			/// 战场时间戳
			/// </summary>
			public long getOpBattleTickTime()
			{
				return this.opBattleTickTime;
			}

			/// <summary>
			/// 战场时间戳
			/// </summary>
			public void setOpBattleTickTime(long _opBattleTickTime)
			{
				this.opBattleTickTime = _opBattleTickTime;
			}

			/// <summary>
			/// 复活英雄
			/// </summary>
			public long getHeroActorId()
			{
				return this.heroActorId;
			}

			/// <summary>
			/// 复活英雄
			/// </summary>
			public void setHeroActorId(long _heroActorId)
			{
				this.heroActorId = _heroActorId;
			}



			public int GetBufSize()
			{
				// The payload is a 4-byte int plus two 8-byte longs, so 4 + 8 + 8 = 20.
				int _nSize = 20;
				return _nSize;
			}

			public int GetFullPackBufSize()
			{
				// This is the payload of 20 plus one main-order byte and one sub-order byte,
				// giving 22.
				int _nSize = 22;
				return _nSize;
			}

			public void ReadUnzipBuf(ALProtocolBuf _buf)
			{
				// The read order must mirror PutUnzipBuf exactly, or each field would take bytes
				// that belong to its neighbour.
				this.groupId = _buf.getInt();
				this.opBattleTickTime = _buf.getLong();
				this.heroActorId = _buf.getLong();
			}

			public void PutUnzipBuf(ALProtocolBuf _buf)
			{
				_buf.putInt(this.groupId);
				_buf.putLong(this.opBattleTickTime);
				_buf.putLong(this.heroActorId);
			}

			public byte[] makeFullPackage()
			{
				// The size is worked out as GetBufSize() + 2 rather than by calling
				// GetFullPackBufSize. The two must agree, so changing one constant means changing
				// the other.
				int packBufSize = GetBufSize() + 2;
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				buf.put((byte)10);//MainOrder
				buf.put((byte)21);//SubOrder
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void makeFullPackage(ALProtocolBuf _recBuf)
			{
				// If the buffer is null, the method returns without writing anything or raising an
				// error. A non-null buffer needs room for GetFullPackBufSize bytes.
				if (_recBuf == null) return;
				_recBuf.put((byte)10);//MainOrder
				_recBuf.put((byte)21);//SubOrder
				this.PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				// The buffer holds only the 20 payload bytes and no order header. Its output is
				// what readPackage expects.
				int packBufSize = GetBufSize();
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				// The array is read from its first field onward. An array made by makeFullPackage
				// would have its two order bytes read as part of groupId.
				ALProtocolBuf buf = new ALProtocolBuf(_buf);
				this.ReadUnzipBuf(buf);
			}

			public void readPackage(ALProtocolBuf _buf)
			{
				// The buffer passed in must already be past any order bytes, because this method
				// goes straight to the fields.
				this.ReadUnzipBuf(_buf);
			}
		}
	}
}

namespace ZALSALIO
{
	namespace p010_BattleOp
	{
		/// <summary>
		/// ID:WCG_GS2GC_10_38_retSyncView# 节点：视野的跟随#
		/// </summary>
		public class ZALSALIO_010_038_RetSyncView : _IALProtocolStructure
		{
			private int groupid;
			private int centerX;
			private int centerZ;
			/// <summary>
			/// The scale is sent as a float. No range check is made here, so any value set is
			/// written exactly as given.
			/// </summary>
			private float scale;

			public ZALSALIO_010_038_RetSyncView()
			{
				groupid = 0;
				centerX = 0;
				centerZ = 0;
				scale = 0;
			}

			public byte getMainOrder()
			{
				return (byte)10;
			}

			public byte getSubOrder()
			{
				return (byte)38;
			}

			/// <summary>
			/// 战场id
			/// </summary>
			public int getGroupid()
			{
				return this.groupid;
			}

			/// <summary>
			/// 战场id
			/// </summary>
			public void setGroupid(int _groupid)
			{
				this.groupid = _groupid;
			}

			/// <summary>
			/// 中心坐标x
			/// </summary>
			public int getCenterX()
			{
				return this.centerX;
			}

			/// <summary>
			/// 中心坐标x
			/// </summary>
			public void setCenterX(int _centerX)
			{
				this.centerX = _centerX;
			}

			/// <summary>
			/// z坐标0
			/// </summary>
			public int getCenterZ()
			{
				return this.centerZ;
			}

			/// <summary>
			/// z坐标0
			/// </summary>
			public void setCenterZ(int _centerZ)
			{
				this.centerZ = _centerZ;
			}

			/// <summary>
			/// 拉进镜头缩放，取值0(最近)-1(最远)，默认0，加载完毕后镜头侧滑（迷雾消失）完成置为最远1
			/// </summary>
			public float getScale()
			{
				return this.scale;
			}

			/// <summary>
			/// 拉进镜头缩放，取值0(最近)-1(最远)，默认0，加载完毕后镜头侧滑（迷雾消失）完成置为最远1
			/// </summary>
			public void setScale(float _scale)
			{
				this.scale = _scale;
			}



			public int GetBufSize()
			{
				// The payload is three 4-byte ints and one 4-byte float, which adds up to 16.
				int _nSize = 16;
				return _nSize;
			}

			public int GetFullPackBufSize()
			{
				// This is the 16-byte payload plus the main and sub order bytes.
				int _nSize = 18;
				return _nSize;
			}

			public void ReadUnzipBuf(ALProtocolBuf _buf)
			{
				this.groupid = _buf.getInt();
				this.centerX = _buf.getInt();
				this.centerZ = _buf.getInt();
				// The float comes last in both read and write, matching the layout of the three
				// ints followed by the scale.
				this.scale = _buf.getFloat();
			}

			public void PutUnzipBuf(ALProtocolBuf _buf)
			{
				_buf.putInt(this.groupid);
				_buf.putInt(this.centerX);
				_buf.putInt(this.centerZ);
				_buf.putFloat(this.scale);
			}

			public byte[] makeFullPackage()
			{
				int packBufSize = GetBufSize() + 2;
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				buf.put((byte)10);//MainOrder
				// Sub order 38 separates this message from the other group-10 messages. It must
				// stay equal to getSubOrder.
				buf.put((byte)38);//SubOrder
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void makeFullPackage(ALProtocolBuf _recBuf)
			{
				// A null buffer is skipped quietly, just as in the other full-package writers.
				if (_recBuf == null) return;
				_recBuf.put((byte)10);//MainOrder
				_recBuf.put((byte)38);//SubOrder
				this.PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int packBufSize = GetBufSize();
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALProtocolBuf buf = new ALProtocolBuf(_buf);
				this.ReadUnzipBuf(buf);
			}

			public void readPackage(ALProtocolBuf _buf)
			{
				this.ReadUnzipBuf(_buf);
			}
		}
	}
}

namespace ZALSALIO
{
	namespace p010_BattleOp
	{
		/// <summary>
		/// ID:WCG_GS2GC_10_39_OnBattleQuickMessage# 节点：快捷聊天#
		/// </summary>
		public class ZALSALIO_010_039_OnBattleQuickMessage : _IALProtocolStructure
		{
			private int groupId;
			private long uid;
			private long messageId;

			public ZALSALIO_010_039_OnBattleQuickMessage()
			{
				groupId = 0;
				uid = 0;
				messageId = 0;
			}

			public byte getMainOrder()
			{
				return (byte)10;
			}

			public byte getSubOrder()
			{
				return (byte)39;
			}

			/// <summary>
			/// 战场组id
			/// </summary>
			public int getGroupId()
			{
				return this.groupId;
			}

			/// <summary>
			/// 战场组id
			/// </summary>
			public void setGroupId(int _groupId)
			{
				this.groupId = _groupId;
			}

			/// <summary>
			/// 玩家唯一标识
			/// </summary>
			public long getUid()
			{
				return this.uid;
			}

			/// <summary>
			/// 玩家唯一标识
			/// </summary>
			public void setUid(long _uid)
			{
				this.uid = _uid;
			}

			/// <summary>
			/// UI系统快捷聊天ID
			/// </summary>
			public long getMessageId()
			{
				return this.messageId;
			}

			/// <summary>
			/// UI系统快捷聊天ID
			/// </summary>
			public void setMessageId(long _messageId)
			{
				this.messageId = _messageId;
			}



			public int GetBufSize()
			{
				// The size is an int plus two longs, 4 + 8 + 8 = 20. The layout is the same as the
				// revive message and only the order bytes differ.
				int _nSize = 20;
				return _nSize;
			}

			public int GetFullPackBufSize()
			{
				int _nSize = 22;
				return _nSize;
			}

			public void ReadUnzipBuf(ALProtocolBuf _buf)
			{
				this.groupId = _buf.getInt();
				// The uid and messageId are both read as longs, in the order groupId, uid,
				// messageId.
				this.uid = _buf.getLong();
				this.messageId = _buf.getLong();
			}

			public void PutUnzipBuf(ALProtocolBuf _buf)
			{
				_buf.putInt(this.groupId);
				_buf.putLong(this.uid);
				_buf.putLong(this.messageId);
			}

			public byte[] makeFullPackage()
			{
				int packBufSize = GetBufSize() + 2;
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				buf.put((byte)10);//MainOrder
				// Sub order 39 is the only thing on the wire that tells this message apart from
				// the revive message, whose payload has the same shape.
				buf.put((byte)39);//SubOrder
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void makeFullPackage(ALProtocolBuf _recBuf)
			{
				if (_recBuf == null) return;
				_recBuf.put((byte)10);//MainOrder
				_recBuf.put((byte)39);//SubOrder
				this.PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int packBufSize = GetBufSize();
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				// The array must hold the payload only, starting with groupId.
				ALProtocolBuf buf = new ALProtocolBuf(_buf);
				this.ReadUnzipBuf(buf);
			}

			public void readPackage(ALProtocolBuf _buf)
			{
				this.ReadUnzipBuf(_buf);
			}
		}
	}
}

namespace ZALSALIO
{
	namespace p010_BattleOp
	{
		/// <summary>
		/// ID:WCG_GS2GC_10_50_checkActor# 节点：战场用基地血量和剩余兵数#
		/// </summary>
		public class ZALSALIO_010_050_CheckActor : _IALProtocolStructure
		{
			/// <summary>
			/// Unlike the other three messages, the two longs come first and the int comes last.
			/// </summary>
			private long sid;
			private long actorid;
			private int teamid;

			public ZALSALIO_010_050_CheckActor()
			{
				sid = 0;
				actorid = 0;
				teamid = 0;
			}

			public byte getMainOrder()
			{
				return (byte)10;
			}

			public byte getSubOrder()
			{
				return (byte)50;
			}

			/// <summary>
			/// 战场sid
			/// </summary>
			public long getSid()
			{
				return this.sid;
			}

			/// <summary>
			/// 战场sid
			/// </summary>
			public void setSid(long _sid)
			{
				this.sid = _sid;
			}

			/// <summary>
			/// -10000 敌人基地
			/// </summary>
			public long getActorid()
			{
				return this.actorid;
			}

			/// <summary>
			/// -10000 敌人基地
			/// </summary>
			public void setActorid(long _actorid)
			{
				this.actorid = _actorid;
			}

			/// <summary>
			/// 队伍id
			/// </summary>
			public int getTeamid()
			{
				return this.teamid;
			}

			/// <summary>
			/// 队伍id
			/// </summary>
			public void setTeamid(int _teamid)
			{
				this.teamid = _teamid;
			}



			public int GetBufSize()
			{
				// The size is 8 + 8 + 4 = 20, the same total as the revive and quick-message
				// payloads but with a different layout, so these bytes cannot be read as either of
				// those.
				int _nSize = 20;
				return _nSize;
			}

			public int GetFullPackBufSize()
			{
				int _nSize = 22;
				return _nSize;
			}

			public void ReadUnzipBuf(ALProtocolBuf _buf)
			{
				// The read order sid, actorid, teamid has to match PutUnzipBuf.
				this.sid = _buf.getLong();
				this.actorid = _buf.getLong();
				this.teamid = _buf.getInt();
			}

			public void PutUnzipBuf(ALProtocolBuf _buf)
			{
				_buf.putLong(this.sid);
				_buf.putLong(this.actorid);
				_buf.putInt(this.teamid);
			}

			public byte[] makeFullPackage()
			{
				int packBufSize = GetBufSize() + 2;
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				buf.put((byte)10);//MainOrder
				// Sub order 50 must match getSubOrder for a receiver to route this payload to this
				// class.
				buf.put((byte)50);//SubOrder
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void makeFullPackage(ALProtocolBuf _recBuf)
			{
				if (_recBuf == null) return;
				_recBuf.put((byte)10);//MainOrder
				_recBuf.put((byte)50);//SubOrder
				this.PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int packBufSize = GetBufSize();
				ALProtocolBuf buf = ALProtocolBuf.allocate(packBufSize);
				this.PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				// The bytes are read from the start of the array, so the header-free output of
				// makePackage is the matching input.
				ALProtocolBuf buf = new ALProtocolBuf(_buf);
				this.ReadUnzipBuf(buf);
			}

			public void readPackage(ALProtocolBuf _buf)
			{
				// The buffer must be positioned at the first payload field, sid.
				this.ReadUnzipBuf(_buf);
			}
		}
	}
}
