//脚本工具自动生成的类, 请勿手动修改

using ALBasicProtocolPack;
namespace Common
{

	/// <summary>
	/// Holds one actor's ID and level and converts them to and from an ALProtocolBuf. The wire
	/// layout is a long actorId followed by an int lvl, which is 12 bytes. Both order methods
	/// return 0, and the constructor starts both fields at 0.
	/// </summary>
	public class Common_ActorInfo : _IALProtocolStructure
	{
	  //默认构造
		public Common_ActorInfo()
		{
			actorId = 0;
			lvl = 0;
		}

		//服务器大结构Order--Common_ActorInfo
		public byte getMainOrder()
		{
			return 0;
		}

		//消息协议Order--Common_ActorInfo
		public byte getSubOrder()
		{
			return 0;
		}

		//get接口 角色ID
		public long getActorId()
		{
			return actorId;
		}
		//set接口 角色ID
		public void setActorId(long _actorId)
		{
			actorId = _actorId;
		}

		//get接口 等级
		public int getLvl()
		{
			return lvl;
		}
		//set接口 等级
		public void setLvl(int _lvl)
		{
			lvl = _lvl;
		}

		//获取协议序列化后的Buf长度
		public int GetBufSize()
		{
			int _tmp_nBufLen = 0;
			// The sum is 8 for the long plus 4 for the int, giving 12.
			_tmp_nBufLen += sizeof(long); // actorId
			_tmp_nBufLen += sizeof(int); // lvl

			return _tmp_nBufLen;
		}
		//获取协议序列化后包长度 包括消息号
		public int GetFullPackBufSize()
		{
			int _tmp_nBufLen = 0;
			_tmp_nBufLen += sizeof(long); // actorId
			_tmp_nBufLen += sizeof(int); // lvl
			// The two order bytes come first, so the full package is 12 + 2 = 14 bytes.
			_tmp_nBufLen += sizeof(byte); // Main
			_tmp_nBufLen += sizeof(byte); // Sub

			return _tmp_nBufLen;
		}

		//反序列化协议数据
		public void ReadUnzipBuf(ALProtocolBuf _buf)
		{
			// The reads must keep the order used in PutUnzipBuf, long before int, or the bytes
			// shift into the wrong field.
			actorId = _buf.getLong();
			lvl = _buf.getInt();
		}
		//序列化协议数据，外层调用netsender.send发送
		public void PutUnzipBuf(ALProtocolBuf _buf)
		{
			_buf.putLong(actorId);
			_buf.putInt(lvl);
		}

		//协议序列化 包括消息号
		public byte[] makeFullPackage()
		{
			// The + 2 is room for the main and sub order bytes written ahead of the body, matching
			// GetFullPackBufSize.
			int _tmp_nBufLen = GetBufSize() + 2;
			var _recBuf =  ALProtocolBuf.allocate(_tmp_nBufLen);
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}

		//协议序列化 包括消息号
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			// If the buffer is null, nothing is written and no error is raised.
			if(_recBuf == null)
			return ;

			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		//协议序列化 不包括消息号
		public byte[] makePackage()
		{
			int _tmp_nBufLen = GetBufSize();
			var _recBuf =  ALProtocolBuf.allocate(_tmp_nBufLen);
			PutUnzipBuf(_recBuf);
			return _recBuf.getBuf();
		}
		
		//反序列化协议 不包括消息号
		public void readPackage(byte[] _buf)
		{
			// Expects bytes that start at actorId, as makePackage returns, with no order bytes in
			// front.
			ALProtocolBuf _tmp_tRdBuf =  new ALProtocolBuf(_buf);
			ReadUnzipBuf(_tmp_tRdBuf);
			return ;
		}
		
		//反序列化协议 不包括消息号
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		    return ;
		}

		//成员变量定义
		private long actorId;
		private int lvl;
	};
}
