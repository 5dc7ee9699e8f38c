/*
 * Defines fourteen reply messages that share main order 8 and use sub orders 1 through 14. Each
 * one implements _IALProtocolStructure and converts its fields to bytes and back through
 * ALProtocolBuf. Thirteen of them carry only an int error code. Sub order 6 also carries a team
 * id, a dungeon id and a list of Common.ZALSALIO_CustomSlotGroup entries. In every class
 * GetBufSize adds up the body width, PutUnzipBuf writes the fields in a fixed order and
 * ReadUnzipBuf reads them back in that same order, so these three must change together.
 * makeFullPackage puts the two order bytes in front of the body, while makePackage and readPackage
 * handle the body alone.
 */
using System.Collections.Generic;
using System;
using ALBasicProtocolPack;

namespace ZALSALIO.p008_CustomGameOpt
{
//创建自定义小队
public class ZALSALIO_008_001_RetSetupCustomTeam : _IALProtocolStructure
{
  
  /// <summary>
  /// Result carried by the setup reply. It is zero after construction and stays so until
  /// setErrorCode or ReadUnzipBuf replaces it.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_001_RetSetupCustomTeam()
  {
    errorCode= 0;
  }
  /// <summary>
  /// Main order 8 with sub order 1 forms the two-byte header written by makeFullPackage, and the
  /// sub order is what tells this reply apart from the other thirteen in this namespace.
  /// </summary>
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 1; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  /// <summary>
  /// Body width only: 4 bytes for the int errorCode, the single field PutUnzipBuf writes. A new
  /// field needs its width added here, or the buffers that makePackage and makeFullPackage allocate
  /// come out too small.
  /// </summary>
  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	/// <summary>
	/// Adds the 2 header bytes to the 4-byte body, giving 6, which is the same length
	/// makeFullPackage allocates.
	/// </summary>
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    /// <summary>
    /// Reads from the buffer's current position and takes errorCode first, so the caller must
    /// already have consumed any header bytes. The read order must match PutUnzipBuf.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	/// <summary>
	/// Writes the body only. Both makeFullPackage overloads and makePackage rely on this method to
	/// emit the fields, after the header in the first two cases.
	/// </summary>
	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  /// <summary>
  /// Builds header plus body in a new buffer of GetBufSize()+2 bytes: one main order byte, one sub
  /// order byte, then the 4-byte error code, 6 bytes in all.
  /// </summary>
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		// The header is written main order first, then sub order, and only then the body.
		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  /// <summary>
  /// Appends header and body to a buffer the caller supplies instead of allocating one. A null
  /// buffer makes it return without writing anything and without raising an error.
  /// </summary>
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  /// <summary>
  /// Produces the 4-byte body with no header, which is the form both readPackage overloads expect
  /// back.
  /// </summary>
  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	/// <summary>
	/// Wraps the array and decodes it with ReadUnzipBuf. The first value read is errorCode, so the
	/// array must hold the body without the two order bytes.
	/// </summary>
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	/// <summary>
	/// Decodes from a buffer the caller has already positioned at the start of the body.
	/// </summary>
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//邀请玩家加入小队
public class ZALSALIO_008_002_RetInviteIntoCustomTeam : _IALProtocolStructure
{
  
  /// <summary>
  /// Invite reply body: the same single 4-byte error code as sub order 1, so GetBufSize is 4 and
  /// the full package is 6 bytes.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_002_RetInviteIntoCustomTeam()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 2 distinguishes the invite reply from the other main-order-8 replies.
  /// </summary>
  public byte getSubOrder () { return 2; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//拒绝加入自定义小队
public class ZALSALIO_008_003_RetRejectJoinCustomTeam : _IALProtocolStructure
{
  
  /// <summary>
  /// The reject-join reply carries only this error code, which stays zero until it is set or read.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_003_RetRejectJoinCustomTeam()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 3, so makeFullPackage writes the header bytes 8 and then 3.
  /// </summary>
  public byte getSubOrder () { return 3; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//接受加入自定义小队
public class ZALSALIO_008_004_RetAcceptJoinCustomTeam : _IALProtocolStructure
{
  
  /// <summary>
  /// The accept-join reply again holds only an int error code, and that code forms the whole 4-byte
  /// body.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_004_RetAcceptJoinCustomTeam()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 4. ReadUnzipBuf never looks at the header, so only sub-order-4 bodies should be
  /// routed here.
  /// </summary>
  public byte getSubOrder () { return 4; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//设置自定义小队阵容
public class ZALSALIO_008_005_RetSetCustomTeamLineUp : _IALProtocolStructure
{
  
  /// <summary>
  /// The line-up reply body is this one error code, so GetFullPackBufSize gives 2 + 4 = 6.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_005_RetSetCustomTeamLineUp()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 5; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//请求自定义小队信息
public class ZALSALIO_008_006_RetQueryCustomTeamInfo : _IALProtocolStructure
{
  
  /// <summary>
  /// Unlike the one-field replies, this error code is followed by team data, and ReadUnzipBuf fills
  /// all four fields in a single pass.
  /// </summary>
  private int errorCode;
	private Int64 teamId;
	private Int64 dungeonId;
	/// <summary>
	/// Created empty in the constructor and never replaced, so getGroups returns the live list, and
	/// changes made through it change what PutUnzipBuf writes.
	/// </summary>
	private List<Common.ZALSALIO_CustomSlotGroup> groups;
	public ZALSALIO_008_006_RetQueryCustomTeamInfo()
  {
    errorCode= 0;
	teamId= 0;
	dungeonId= 0;
	groups= new List<Common.ZALSALIO_CustomSlotGroup>();
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 6 is the only reply in this namespace whose body size depends on its content.
  /// </summary>
  public byte getSubOrder () { return 6; }
  public int getErrorCode () { return errorCode; }
	public Int64 getTeamId () { return teamId; }
	public Int64 getDungeonId () { return dungeonId; }
	public List<Common.ZALSALIO_CustomSlotGroup> getGroups () { return groups; }
	
  public void setErrorCode (int _errorCode) { errorCode = _errorCode; }
	public void setTeamId (Int64 _teamId) { teamId = _teamId; }
	public void setDungeonId (Int64 _dungeonId) { dungeonId = _dungeonId; }
	
	/// <summary>
	/// Appends one group with no duplicate check, so adding the same group twice writes it twice.
	/// </summary>
	public void addGroups (Common.ZALSALIO_CustomSlotGroup _groups) { groups.Add(_groups); }

  /// <summary>
  /// The fixed part is 4 (errorCode) + 8 (teamId) + 8 (dungeonId) + 2 (group count) = 22 bytes, and
  /// then each group's own GetBufSize is added. If two groups each reported 10 bytes, the body
  /// would be 42 bytes and the full package 44.
  /// </summary>
  public int GetBufSize() {
			int size = 0;
			size += 4;
			size += 8;
			size += 8;
			size += 2;
			for(int i0 = 0; i0 < groups.Count; i0 ++) {
				size += groups[i0].GetBufSize();
			}
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    /// <summary>
    /// Fields come back in the order PutUnzipBuf wrote them, so a wrong count or group layout
    /// shifts every later read.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
			teamId = _buf.getLong();
			dungeonId = _buf.getLong();
			// This 16-bit count drives the loop below, and a zero or negative value reads no
			// groups.
			Int16 _groupssize = _buf.getShort();
			for(Int16 i = 0; i < _groupssize; i ++) {
			 // Each group is newly created, filled from the buffer, then appended to the existing
			 // list. The list is not cleared first, so decoding twice into one instance keeps the
			 // earlier groups as well.
			 Common.ZALSALIO_CustomSlotGroup _vgroups = new Common.ZALSALIO_CustomSlotGroup();
			_vgroups.ReadUnzipBuf(_buf);
				groups.Add(_vgroups);
			}
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
			_buf.putLong(teamId);
			_buf.putLong(dungeonId);
			// The count is cast to Int16, so only counts up to 32767 fit this prefix. GetBufSize
			// counts 2 bytes for it.
			_buf.putShort((Int16)groups.Count);
			for(int i = 0; i < groups.Count; i ++) {
				groups[i].PutUnzipBuf(_buf);
			}
	}
  
  
  /// <summary>
  /// Allocates GetBufSize()+2 from the current groups, so the list must be complete before this
  /// call. Groups added afterwards are not in the returned bytes.
  /// </summary>
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  /// <summary>
  /// Body only, starting with errorCode and ending with the last group's bytes.
  /// </summary>
  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//添加自定义小队机器人
public class ZALSALIO_008_007_RetAddCustomTeamRobot : _IALProtocolStructure
{
  
  /// <summary>
  /// The add-robot reply holds only the error code, so makePackage yields 4 bytes and
  /// makeFullPackage yields 6.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_007_RetAddCustomTeamRobot()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 7; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//离开自定义小队
public class ZALSALIO_008_008_RetLeaveCustomTeam : _IALProtocolStructure
{
  
  /// <summary>
  /// The leave reply carries a single error code and nothing else.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_008_RetLeaveCustomTeam()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Main and sub order are both 8 here, so the header written by makeFullPackage is two equal
  /// bytes.
  /// </summary>
  public byte getSubOrder () { return 8; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//开始自定义游戏
public class ZALSALIO_008_009_RetStartCustomGame : _IALProtocolStructure
{
  
  /// <summary>
  /// The start-game reply holds only its error code, with the same 4-byte body as the other
  /// single-field replies.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_009_RetStartCustomGame()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 9; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}



//自定义小队设置已准备
public class ZALSALIO_008_010_RetCustomTeamSetReady : _IALProtocolStructure
{
  
  /// <summary>
  /// The ready reply has only the error code, giving 4 body bytes.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_010_RetCustomTeamSetReady()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 10 is still written as a single header byte.
  /// </summary>
  public byte getSubOrder () { return 10; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//踢小队玩家
public class ZALSALIO_008_011_RetKickCustomTeamMember : _IALProtocolStructure
{
  
  /// <summary>
  /// The kick reply carries only the error code.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_011_RetKickCustomTeamMember()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 11; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//请求交换卡牌位置
public class ZALSALIO_008_012_RetExchangeWithSlot : _IALProtocolStructure
{
  
  /// <summary>
  /// The reply to an exchange request holds only the error code.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_012_RetExchangeWithSlot()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 12; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//取消交换卡牌位置
public class ZALSALIO_008_013_RetCancelExchangeWithSlot : _IALProtocolStructure
{
  
  /// <summary>
  /// The cancel-exchange reply has the error code only.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_013_RetCancelExchangeWithSlot()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  public byte getSubOrder () { return 13; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}


//应答交换卡牌位置
public class ZALSALIO_008_014_RetAgreeWithExchange : _IALProtocolStructure
{
  
  /// <summary>
  /// The reply to answering an exchange has the error code only.
  /// </summary>
  private int errorCode;
  public ZALSALIO_008_014_RetAgreeWithExchange()
  {
    errorCode= 0;
  }
  public byte getMainOrder () { return 8; }
  /// <summary>
  /// Sub order 14 is the highest used in this namespace under main order 8.
  /// </summary>
  public byte getSubOrder () { return 14; }
  public int getErrorCode () { return errorCode; }

public void setErrorCode (int _errorCode) { errorCode = _errorCode; }

  public int GetBufSize() {
			int size = 0;
			size += 4;
			return size;
		}
	public int GetFullPackBufSize() {
			int _bufSize = 2;
			_bufSize += GetBufSize();
			return _bufSize;
	}
	

    public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errorCode = _buf.getInt();
		}

	public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
	}
  
  
  public byte[] makeFullPackage () {
		int iLength = GetBufSize() + 2;

		ALProtocolBuf directbuf = ALProtocolBuf.allocate(iLength);

		directbuf.put(getMainOrder());
		directbuf.put(getSubOrder());

    PutUnzipBuf (directbuf);

		return directbuf.getBuf();
	}
  /// <summary>
  /// A null buffer writes nothing and raises no error, so this call gives the caller no sign that
  /// nothing was written.
  /// </summary>
  public void makeFullPackage (ALProtocolBuf _recBuf) {
		if (_recBuf == null) return;

	  _recBuf.put(getMainOrder());
	  _recBuf.put(getSubOrder());

    PutUnzipBuf (_recBuf);

		return;
	}

  public byte[] makePackage () {
		int _bufSize = GetBufSize();
		ALProtocolBuf directbuf = ALProtocolBuf.allocate(_bufSize);

		PutUnzipBuf (directbuf);
		return directbuf.getBuf();
	}
	/// <summary>
	/// Expects only the 4-byte body, as makePackage produces it.
	/// </summary>
	public  void readPackage (byte[] _buf) {
		ALProtocolBuf _buffer = new ALProtocolBuf(_buf);
		ReadUnzipBuf (_buffer);
	}
	public void readPackage (ALProtocolBuf _buf) {
		ReadUnzipBuf (_buf);
	}

}



}
