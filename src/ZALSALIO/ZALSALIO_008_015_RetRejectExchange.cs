/*
 * Defines the messages of protocol group 8 under p008_CustomGameOpt, one class for each sub-order
 * 15, 16 and 30 to 40, each implementing ALBasicProtocolPack._IALProtocolStructure. Each class
 * holds a few fields and converts them to bytes through an ALProtocolBuf. PutUnzipBuf writes the
 * fields in a fixed order, and ReadUnzipBuf reads them back in that same order. GetBufSize sizes
 * the body; makePackage emits the body alone, while makeFullPackage puts two header bytes in front
 * of it: the main order 8, then the class's sub-order. Buffers are sized before anything is
 * written, so every field added to PutUnzipBuf needs a matching term in GetBufSize and
 * GetFullPackBufSize.
 */
namespace ZALSALIO
{
	namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Reply that carries one int error code: a 4-byte body, or 6 bytes as a full package (8,
		  /// 15, then the int).
		  /// </summary>
		  public class ZALSALIO_008_015_RetRejectExchange : ALBasicProtocolPack._IALProtocolStructure
		  {
			/// <summary>
			/// Stays 0 until setErrorCode or ReadUnzipBuf assigns it.
			/// </summary>
			private int errorCode = 0;
		
			/// <summary>
			/// getMainOrder and getSubOrder report the same 8 and 15 that makeFullPackage writes as
			/// literals, so changing one pair means changing the other.
			/// </summary>
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 15 ;
			}
			public int getErrorCode()
			{
				return errorCode;
			}
			public void setErrorCode(int _errorCode)
			{
				this.errorCode = _errorCode;
			}
			/// <summary>
			/// Counts the body only: sizeof(int) is 4, so this returns 4 and leaves out the two
			/// header bytes.
			/// </summary>
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				return iSize;
			}
			/// <summary>
			/// Starts at 2 for the main-order and sub-order bytes, giving 2 + 4 = 6, the size
			/// makeFullPackage allocates.
			/// </summary>
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				return iSize;
			}
			
			/// <summary>
			/// Reads the field in the order PutUnzipBuf writes it; that order only starts to matter
			/// once a second field is added.
			/// </summary>
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				errorCode = _buf.getInt();
			}
	
			/// <summary>
			/// Writes the single int and nothing else, which is why GetBufSize returns 4.
			/// </summary>
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errorCode);
			}
			
			
		    /// <summary>
		    /// Allocates exactly GetBufSize() + 2 bytes and writes the header before the body, so
		    /// PutUnzipBuf must write no more than GetBufSize counted or the buffer is too small.
		    /// </summary>
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 15 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    /// <summary>
		    /// Writes the same header and body into a buffer the caller owns and returns nothing; a
		    /// null buffer is ignored without error, and the caller must have left room for
		    /// GetFullPackBufSize() bytes.
		    /// </summary>
		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 15 );
				PutUnzipBuf(_recBuf);
			}

			/// <summary>
			/// Produces the body with no header, the form that readPackage expects on the receiving
			/// side.
			/// </summary>
			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			/// <summary>
			/// Wraps the array and passes it straight to ReadUnzipBuf with no step that skips a
			/// header, so the bytes must be a body as makePackage produces; output from
			/// makeFullPackage would have its two order bytes read as part of errorCode.
			/// </summary>
			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			/// <summary>
			/// Consumes no header, so when the buffer holds a full package the caller must read
			/// past the two order bytes before calling this.
			/// </summary>
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Same layout as 008_015 with sub-order 16: a 4-byte error code body, 6 bytes with the
		  /// header.
		  /// </summary>
		  public class ZALSALIO_008_016_RetChangeRobotSetting : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int errorCode = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 16 ;
			}
			public int getErrorCode()
			{
				return errorCode;
			}
			public void setErrorCode(int _errorCode)
			{
				this.errorCode = _errorCode;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				errorCode = _buf.getInt();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(errorCode);
			}
			
			
		    public byte[] makeFullPackage()
			{
				// Writes 8 then 16; these literals must stay equal to what getMainOrder and
				// getSubOrder return.
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 16 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 16 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The body is whatever Common.ZALSALIO_CustomRoomSlot writes, so its size comes from the
		  /// slot rather than from a fixed count.
		  /// </summary>
		  public class ZALSALIO_008_030_OnCustomTeamMemberAdded : ALBasicProtocolPack._IALProtocolStructure
		  {
			/// <summary>
			/// Starts as a new instance, so sizing and writing work even before setSlot is called.
			/// </summary>
			private Common.ZALSALIO_CustomRoomSlot slot = new Common.ZALSALIO_CustomRoomSlot();
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 30 ;
			}
			public Common.ZALSALIO_CustomRoomSlot getSlot()
			{
				return slot;
			}
			public void setSlot(Common.ZALSALIO_CustomRoomSlot _slot)
			{
				// GetBufSize, ReadUnzipBuf and PutUnzipBuf all act on whichever slot is held here
				// after this assignment.
				this.slot = _slot;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				// Delegates to the slot, so the body is as long as the slot's own encoding and the
				// full package is that length plus 2.
				iSize += this.slot.GetBufSize();
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += this.slot.GetBufSize();
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// Hands decoding to the held slot instance, which reads its own fields in its own
				// order.
				slot.ReadUnzipBuf(_buf);
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				slot.PutUnzipBuf(_buf);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 30 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 30 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The body is one 4-byte slot id; the full package is 2 + 4 = 6 bytes with sub-order 31.
		  /// </summary>
		  public class ZALSALIO_008_031_OnCustomTeamMemberLeaved : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int slotId = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 31 ;
			}
			public int getSlotId()
			{
				return slotId;
			}
			public void setSlotId(int _slotId)
			{
				this.slotId = _slotId;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The id is stored as read, with no range check.
				slotId = _buf.getInt();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(slotId);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 31 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 31 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Pairs an 8-byte uid with a nested Common.Common_Lineup, so the body size is 8 plus
		  /// whatever the lineup reports.
		  /// </summary>
		  public class ZALSALIO_008_032_OnCustomTeamMemberLineupUpdated : ALBasicProtocolPack._IALProtocolStructure
		  {
			private long uid = 0;
			private Common.Common_Lineup lineup = new Common.Common_Lineup();
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 32 ;
			}
			public long getUid()
			{
				return uid;
			}
			public void setUid(long _uid)
			{
				this.uid = _uid;
			}
			public Common.Common_Lineup getLineup()
			{
				return lineup;
			}
			public void setLineup(Common.Common_Lineup _lineup)
			{
				this.lineup = _lineup;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				// sizeof(long) is 8; for example, if the lineup reported 20 bytes, the body would
				// be 28 and the full package 30.
				iSize += sizeof(long);
				iSize += this.lineup.GetBufSize();
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(long);
				iSize += this.lineup.GetBufSize();
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// uid comes first and the lineup follows, matching PutUnzipBuf; changing the order
				// on one side only would misread both fields.
				uid = _buf.getLong();
				lineup.ReadUnzipBuf(_buf);
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
				lineup.PutUnzipBuf(_buf);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 32 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 32 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Carries an 8-byte uid and a ready flag sent as one byte: 9 bytes of body, 11 with the
		  /// header.
		  /// </summary>
		  public class ZALSALIO_008_033_OnCustomTeamMemberSetReady : ALBasicProtocolPack._IALProtocolStructure
		  {
			private long uid = 0;
			private bool isReady = false;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 33 ;
			}
			public long getUid()
			{
				return uid;
			}
			public void setUid(long _uid)
			{
				this.uid = _uid;
			}
			public bool getIsReady()
			{
				return isReady;
			}
			public void setIsReady(bool _isReady)
			{
				this.isReady = _isReady;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(long);
				// The bool is counted as sizeof(byte), one byte, which matches the single put in
				// PutUnzipBuf.
				iSize += sizeof(byte);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(long);
				iSize += sizeof(byte);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				uid = _buf.getLong();
				// Any nonzero byte decodes as true, so a received 5 reads as true and only 0 gives
				// false.
				isReady = ( ( _buf.get() == 0 ) ? false : true );
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(uid);
				// Writes exactly 1 or 0, so a flag sent by this class comes back unchanged through
				// ReadUnzipBuf.
				_buf.put( ( ( isReady == true ) ? (byte)(1) : (byte) (0) ) );
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 33 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 33 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The body is one 4-byte countDown int; the full package is 6 bytes with sub-order 34.
		  /// </summary>
		  public class ZALSALIO_008_034_OnCustomGameReadyToStart : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int countDown = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 34 ;
			}
			public int getCountDown()
			{
				return countDown;
			}
			public void setCountDown(int _countDown)
			{
				this.countDown = _countDown;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The count is taken as read, with no range check, so a negative number passes
				// through unchanged.
				countDown = _buf.getInt();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(countDown);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 34 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 34 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The body is one 8-byte slotId, so the full package is 2 + 8 = 10 bytes; unlike
		  /// 008_031, this slot id is written with putLong.
		  /// </summary>
		  public class ZALSALIO_008_035_OnLeaveCustomTeam : ALBasicProtocolPack._IALProtocolStructure
		  {
			private long slotId = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 35 ;
			}
			public long getSlotId()
			{
				return slotId;
			}
			public void setSlotId(long _slotId)
			{
				this.slotId = _slotId;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(long);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(long);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// getLong matches the putLong in PutUnzipBuf; the 8 bytes counted in GetBufSize
				// depend on both sides using the long form.
				slotId = _buf.getLong();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(slotId);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 35 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 35 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The body is one 8-byte newHostUid; the full package is 10 bytes with sub-order 36.
		  /// </summary>
		  public class ZALSALIO_008_036_OnCustomTeamHostChanged : ALBasicProtocolPack._IALProtocolStructure
		  {
			private long newHostUid = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 36 ;
			}
			public long getNewHostUid()
			{
				return newHostUid;
			}
			public void setNewHostUid(long _newHostUid)
			{
				this.newHostUid = _newHostUid;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(long);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(long);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				newHostUid = _buf.getLong();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(newHostUid);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 36 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 36 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// The only message here with a string, so its size varies with inviterName; the fixed
		  /// part is 8 + 8 + 4 = 20 bytes.
		  /// </summary>
		  public class ZALSALIO_008_037_OnCustomGameInvited : ALBasicProtocolPack._IALProtocolStructure
		  {
			private long teamId = 0;
			/// <summary>
			/// Starts as string.Empty; the string's encoded size comes from
			/// ALProtocolCommon.GetStringBufSize and is not worked out here.
			/// </summary>
			private string inviterName = string.Empty;
			private long dungeonId = 0;
			private int maxPlayerNum = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 37 ;
			}
			public long getTeamId()
			{
				return teamId;
			}
			public void setTeamId(long _teamId)
			{
				this.teamId = _teamId;
			}
			public string getInviterName()
			{
				return inviterName;
			}
			public void setInviterName(string _inviterName)
			{
				this.inviterName = _inviterName;
			}
			public long getDungeonId()
			{
				return dungeonId;
			}
			public void setDungeonId(long _dungeonId)
			{
				this.dungeonId = _dungeonId;
			}
			public int getMaxPlayerNum()
			{
				return maxPlayerNum;
			}
			public void setMaxPlayerNum(int _maxPlayerNum)
			{
				this.maxPlayerNum = _maxPlayerNum;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				// Adds the string first and the longs and int after, unlike the write order; the
				// order of the sum does not matter, but the string term must equal what putString
				// actually writes or the allocation will be wrong.
				iSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize( inviterName );
				iSize += sizeof(long);
				iSize += sizeof(long);
				iSize += sizeof(int);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += ALBasicProtocolPack.ALProtocolCommon.GetStringBufSize( inviterName );
				iSize += sizeof(long);
				iSize += sizeof(long);
				iSize += sizeof(int);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The wire order is teamId, inviterName, dungeonId, maxPlayerNum; because the
				// string has no fixed length, changing this order without the same change in
				// PutUnzipBuf shifts every later field.
				teamId = _buf.getLong();
				inviterName = _buf.getString();
				dungeonId = _buf.getLong();
				maxPlayerNum = _buf.getInt();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putLong(teamId);
				_buf.putString(inviterName);
				_buf.putLong(dungeonId);
				_buf.putInt(maxPlayerNum);
			}
			
			
		    public byte[] makeFullPackage()
			{
				// For a string whose encoded size is S, this allocates S + 20 + 2 bytes.
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 37 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 37 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Two 4-byte slot ids: 8 bytes of body, 10 with the header.
		  /// </summary>
		  public class ZALSALIO_008_038_OnSlotMemberExchanged : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int slotId1 = 0;
			private int slotId2 = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 38 ;
			}
			public int getSlotId1()
			{
				return slotId1;
			}
			public void setSlotId1(int _slotId1)
			{
				this.slotId1 = _slotId1;
			}
			public int getSlotId2()
			{
				return slotId2;
			}
			public void setSlotId2(int _slotId2)
			{
				this.slotId2 = _slotId2;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				iSize += sizeof(int);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				iSize += sizeof(int);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// slotId1 is read before slotId2, the order in which they are written, so each id
				// keeps its place across the wire.
				slotId1 = _buf.getInt();
				slotId2 = _buf.getInt();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(slotId1);
				_buf.putInt(slotId2);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 38 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 38 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Carries a 4-byte timeout and two 8-byte uids: 4 + 8 + 8 = 20 bytes of body, 22 with
		  /// the header, sub-order 39.
		  /// </summary>
		  public class ZALSALIO_008_039_OnExchangeSessionBegin : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int timeOutSec = 0;
			private long srcUid = 0;
			private long targetUid = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 39 ;
			}
			public int getTimeOutSec()
			{
				return timeOutSec;
			}
			public void setTimeOutSec(int _timeOutSec)
			{
				this.timeOutSec = _timeOutSec;
			}
			public long getSrcUid()
			{
				return srcUid;
			}
			public void setSrcUid(long _srcUid)
			{
				this.srcUid = _srcUid;
			}
			public long getTargetUid()
			{
				return targetUid;
			}
			public void setTargetUid(long _targetUid)
			{
				this.targetUid = _targetUid;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				iSize += sizeof(long);
				iSize += sizeof(long);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				iSize += sizeof(long);
				iSize += sizeof(long);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// The int comes first and the two longs follow; since srcUid and targetUid share a
				// type, swapping their order on one side only would raise no error and would
				// exchange the two ids without notice.
				timeOutSec = _buf.getInt();
				srcUid = _buf.getLong();
				targetUid = _buf.getLong();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(timeOutSec);
				_buf.putLong(srcUid);
				_buf.putLong(targetUid);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				buf.put( 39 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    /// <summary>
		    /// A null buffer is skipped, as in every class here.
		    /// </summary>
		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 39 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
  namespace p008_CustomGameOpt
	{
		  /// <summary>
		  /// Same shape as 008_039 with an int reason in place of the timeout: 20 bytes of body, 22
		  /// with the header, sub-order 40.
		  /// </summary>
		  public class ZALSALIO_008_040_OnExchangeSessionEnd : ALBasicProtocolPack._IALProtocolStructure
		  {
			private int reason = 0;
			private long srcUid = 0;
			private long targetUid = 0;
		
			public byte getMainOrder()
			{
				return 8 ;
			}
			public byte getSubOrder()
			{
				return 40 ;
			}
			public int getReason()
			{
				return reason;
			}
			public void setReason(int _reason)
			{
				this.reason = _reason;
			}
			public long getSrcUid()
			{
				return srcUid;
			}
			public void setSrcUid(long _srcUid)
			{
				this.srcUid = _srcUid;
			}
			public long getTargetUid()
			{
				return targetUid;
			}
			public void setTargetUid(long _targetUid)
			{
				this.targetUid = _targetUid;
			}
			public int GetBufSize()
			{
				int iSize = 0;
				iSize += sizeof(int);
				iSize += sizeof(long);
				iSize += sizeof(long);
				return iSize;
			}
			public int GetFullPackBufSize()
			{
				int iSize = 2;
				iSize += sizeof(int);
				iSize += sizeof(long);
				iSize += sizeof(long);
				return iSize;
			}
			
			public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				// reason is stored as read; this class does not check its value.
				reason = _buf.getInt();
				srcUid = _buf.getLong();
				targetUid = _buf.getLong();
			}
	
			public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				_buf.putInt(reason);
				_buf.putLong(srcUid);
				_buf.putLong(targetUid);
			}
			
			
		    public byte[] makeFullPackage()
			{
				int iSize = GetBufSize() + 2;
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				buf.put( 8 );
				// Writes 8 then 40 as literals, which must stay in step with getMainOrder and
				// getSubOrder.
				buf.put( 40 );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

		    public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
			{
				if( _recBuf == null )
					return;
				_recBuf.put( 8 );
				_recBuf.put( 40 );
				PutUnzipBuf(_recBuf);
			}

			public byte[] makePackage()
			{
				int iSize = GetBufSize();
				ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate( iSize );
				PutUnzipBuf(buf);
				return buf.getBuf();
			}

			/// <summary>
			/// As in every class here, the array must hold the body alone, because the two leading
			/// bytes of a full package are not skipped.
			/// </summary>
			public void readPackage(byte[] _buf)
			{
				ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf( _buf );
				ReadUnzipBuf( buf ) ;
			}
			
			public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
			{
				ReadUnzipBuf( _buf ) ;
			}
					
			}
	}
}
