// Auto Generated Code By Tool, don't modify it
namespace OBLANOR.p010_BattleOp
{
	/// <summary>
	/// Battle message with main order 10 and sub order 16 carrying clientOpSerialize, actorId and
	/// num; the same 20-byte layout as the add message, so the sub order byte alone marks this as a
	/// reduction.
	/// </summary>
	public class OBLANOR_010_016_ReduceProduceActor : ALBasicProtocolPack._IALProtocolStructure
	{
		private long clientOpSerialize;
		private long actorId;
		private int num;
		public OBLANOR_010_016_ReduceProduceActor()
		{
			clientOpSerialize = 0;
			actorId = 0;
			num = 0;
		}
		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 16;
		}
		public long  getClientOpSerialize()
		{
			return clientOpSerialize;
		}
		public void  setClientOpSerialize(long _clientOpSerialize)
		{
			clientOpSerialize = _clientOpSerialize;
		}
		public long  getActorId()
		{
			return actorId;
		}
		public void  setActorId(long _actorId)
		{
			actorId = _actorId;
		}
		public int  getNum()
		{
			return num;
		}
		public void  setNum(int _num)
		{
			// Stored as given; the sign is not checked, so the reduction amount is whatever the
			// caller sets.
			num = _num;
		}
		
		public int GetBufSize()
		{
			// Two longs and one int: 8 + 8 + 4 = 20.
			int bufSize = 20;
			return bufSize;
		}
		public int GetFullPackBufSize()
		{
			// 20 plus the 2 order bytes; hard-coded, kept in step with GetBufSize by hand.
			int bufSize= 22;
			return bufSize;
		}
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			// Mirrors PutUnzipBuf: clientOpSerialize, actorId, then num.
			clientOpSerialize = _buf.getLong();
			actorId = _buf.getLong();
			num = _buf.getInt();
		}
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putLong(clientOpSerialize);
			_buf.putLong(actorId);
			_buf.putInt(num);
		}
		public byte[] makeFullPackage()
		{
			int allSize = GetBufSize() + 2;
			ALBasicProtocolPack.ALProtocolBuf subBuf= ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			// Full package: 10, 16, then the 20-byte body, 22 bytes.
			subBuf.put(10);
			subBuf.put(16);
			PutUnzipBuf(subBuf);
			return subBuf.getBuf();
		}
		//similar to upper,but as a member func
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			// Null target: nothing is written and no error is raised.
			if(_recBuf==null)
			{
				return;
			}
			_recBuf.put(10);
			_recBuf.put(16);
			PutUnzipBuf(_recBuf);
		}
		
		//make a package does not include 2bytes main/sub order
		public byte[] makePackage()
		{
			int allSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _temBuf=ALBasicProtocolPack.ALProtocolBuf.allocate(allSize);
			PutUnzipBuf(_temBuf);
			return _temBuf.getBuf();
		}
		//read data  from buf
		public void readPackage(byte[] _buf)
		{
			// No header skip: pass the body from makePackage, not the full package.
			ALBasicProtocolPack.ALProtocolBuf subBuf= new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(subBuf);
		}
		
		//read data  from buf
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
