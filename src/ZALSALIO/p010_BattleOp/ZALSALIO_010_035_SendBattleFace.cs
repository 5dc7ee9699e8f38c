/*
 * Carries three values for entering a battle: groupId, faceId and raceId. They are serialized in
 * that order by PutUnzipBuf and read back in the same order by ReadUnzipBuf. makeFullPackage puts
 * the order pair 10 and 35 ahead of the body, while makePackage writes the body alone.
 */
using UnityEngine;

namespace ZALSALIO.p010_BattleOp
{
	/// <summary>
	/// 	进入战斗发送脸谱信息
	/// </summary>
	public class ZALSALIO_010_035_SendBattleFace:ALBasicProtocolPack._IALProtocolStructure
	{
		private int groupId;
		private long faceId;
		private long raceId;
		
		public ZALSALIO_010_035_SendBattleFace()
		{
			groupId = 0;
			faceId = 0;
			raceId = 0;
		}

		public byte getMainOrder()
		{
			return 10;
		}
		public byte getSubOrder()
		{
			return 35;
		}
		public int getGroupId()
		{
			return groupId;
		}
		
		public void setGroupId(int _groupId)
		{
			this.groupId = _groupId;
		}
		
		public long getFaceId()
		{
			return faceId;
		}
		
		public void setFaceId(long _faceId)
		{
			this.faceId = _faceId;
		}
		
		public long getRaceId()
		{
			return raceId;
		}
		
		public void setRaceId(long _raceId)
		{
			this.raceId = _raceId;
		}
		

		/// <summary>
		/// Counts 4 bytes for the int and 8 for each long: 4 + 8 + 8 = 20 bytes.
		/// </summary>
		public int GetBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// groupId ;
  			_returnValue += 8; 	// faceId ;
  			_returnValue += 8; 	// raceId ;

			return _returnValue;
		}

		public int GetFullPackBufSize ()
		{
			int	_returnValue = 0; 

			_returnValue += 4; 	// groupId ;
  			_returnValue += 8; 	// faceId ;
  			_returnValue += 8; 	// raceId ;
			_returnValue += 2;	// protocol head size

			return _returnValue;
		}

		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			this.groupId = _buf.getInt();
			this.faceId = _buf.getLong();
			this.raceId = _buf.getLong();
		}

		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
		{
			_buf.putInt(this.groupId);
			_buf.putLong(this.faceId);
			_buf.putLong(this.raceId);
		}

		public byte[] makeFullPackage()
		{
		    // With the 2 order bytes, the full package is 22 bytes, which matches
		    // GetFullPackBufSize.
		    int	bufSize = GetBufSize() + 2;
			
			ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
			buf.put(getMainOrder());
			buf.put(getSubOrder());
			
			PutUnzipBuf(buf);

			return buf.getBuf();
		}
		
		/// <summary>
		/// The caller must size the buffer it passes in; a null buffer makes the method return
		/// without writing.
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
		/// Reads from groupId onward, so the input must not begin with the order bytes.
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
