/*
 * Carries one actor operation of four fields (groupId, opBattleTickTime, actorSerialize and
 * operationId) and converts it to and from an ALProtocolBuf. PutUnzipBuf writes the fields in a
 * fixed order and ReadUnzipBuf reads them back in that same order, so any change to one must be
 * made to the other. makeFullPackage writes the order pair 10 and 33 ahead of that body, and
 * makePackage writes the body alone. Both take their buffer size from GetBufSize.
 */
using UnityEngine;

namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 	分享操作数据
	/// </summary>
	public class ZALSALIO_010_033_DoShareActorOperation:ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long opBattleTickTime;
		private long actorSerialize;
		private int operationId;
		
		public ZALSALIO_010_033_DoShareActorOperation()
		{
			groupId = 0;
			opBattleTickTime = 0;
			actorSerialize = 0;
			operationId = 0;
		}

		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 33;
		}
		public int getGroupId()
		{
			return groupId;
		}
		
		public void setGroupId(int _groupId)
		{
			this.groupId = _groupId;
		}
		
		public long getOpBattleTickTime()
		{
			return opBattleTickTime;
		}
		
		public void setOpBattleTickTime(long _opBattleTickTime)
		{
			this.opBattleTickTime = _opBattleTickTime;
		}
		
		public long getActorSerialize()
		{
			return actorSerialize;
		}
		
		public void setActorSerialize(long _actorSerialize)
		{
			this.actorSerialize = _actorSerialize;
		}
		
		public int getOperationId()
		{
			return operationId;
		}
		
		public void setOperationId(int _operationId)
		{
			this.operationId = _operationId;
		}
		

		/// <summary>
		/// Counts 4 bytes for each int and 8 for each long, giving 4 + 8 + 8 + 4 = 24, so it has to
		/// list exactly what PutUnzipBuf writes.
		/// </summary>
		public int GetBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// groupId ;
  			_returnValue += 8; 	// opBattleTickTime ;
  			_returnValue += 8; 	// actorSerialize ;
  			_returnValue += 4; 	// operationId ;

			return _returnValue;
		}

		public int GetFullPackBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// groupId ;
  			_returnValue += 8; 	// opBattleTickTime ;
  			_returnValue += 8; 	// actorSerialize ;
  			_returnValue += 4; 	// operationId ;
			_returnValue += 2;	// protocol head size

			return _returnValue;
		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.opBattleTickTime = _buf.getLong();
			this.actorSerialize = _buf.getLong();
			this.operationId = _buf.getInt();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.opBattleTickTime);
			_buf.putLong(this.actorSerialize);
			_buf.putInt(this.operationId);
		}

		public byte[] makeFullPackage()
		{
		    // The extra 2 bytes hold the main and sub order written just below, so the buffer is
		    // 26 bytes, the same as GetFullPackBufSize.
		    int	bufSize = GetBufSize() + 2;
			
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			buf.put(getMainOrder());
			buf.put(getSubOrder());
			
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		
		/// <summary>
		/// Writes into a buffer the caller supplies and sizes, for example with GetFullPackBufSize;
		/// a null buffer makes it return without writing anything.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
		{
			if (null == _recBuf)
			{
				return;
			}
			
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
		
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
		    int	bufSize = GetBufSize();
		
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
		
			PutUnzipBuf(buf);
			
			return buf.getBuf();
		}

		/// <summary>
		/// Reading starts at groupId, so the bytes must be a body as makePackage writes it, without
		/// the two order bytes that makeFullPackage puts first.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			 ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			 
			 ReadUnzipBuf(buf);
			 
			 return;
		}
		
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}

	}
}
