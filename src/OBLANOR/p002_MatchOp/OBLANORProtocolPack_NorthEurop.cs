/*
 * Defines the request and notification messages for match and normal-mode operations; each pairs a
 * main order byte and a sub order byte with a fixed or computed payload. All classes follow one
 * pattern. GetBufSize gives the payload length, PutUnzipBuf writes the fields in a fixed order,
 * and ReadUnzipBuf reads them back in that same order. makeFullPackage puts the two order bytes in
 * front of the payload, while makePackage and readPackage handle the payload alone, so a receiver
 * must consume the two header bytes before calling readPackage. A message with no fields becomes a
 * two-byte full package holding only the header.
 */
using ALBasicProtocolPack;

namespace OBLANOR.p002_MatchOp {
  /// <summary>
  /// 查询比赛双方编组信息
  //  </summary>
  public class OBLANOR_002_020_ReqQueryMatchConfirmInfo : _IALProtocolStructure {
    public OBLANOR_002_020_ReqQueryMatchConfirmInfo() {
    }
    /// <summary>
    /// Main order 0x02 is shared by all three message classes in this namespace.
    /// </summary>
    public byte getMainOrder() {
      return 0x02;
    }
    /// <summary>
    /// 0x14 is 20, matching the 020 in the class name; together with the main order, this byte pair
    /// identifies the message.
    /// </summary>
    public byte getSubOrder() {
      return 0x14;
    }
    /// <summary>
    /// This message has no fields, so it carries no payload bytes at all.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    /// <summary>
    /// Header only: 2 bytes for the main and sub order plus a 0-byte payload.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    /// <summary>
    /// Empty because there is nothing to read; readPackage on this message consumes no bytes.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    /// <summary>
    /// Allocates exactly header plus payload, then writes main order, sub order and payload in that
    /// order; the receiver depends on this order to pick the message class.
    /// </summary>
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    /// <summary>
    /// A null buffer is ignored and nothing is written. Otherwise the header and payload go into
    /// the caller's buffer, so the caller must leave room for GetFullPackBufSize bytes.
    /// </summary>
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    /// <summary>
    /// Gives the payload without the order bytes, so its output pairs with readPackage rather than
    /// with the full package.
    /// </summary>
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    /// <summary>
    /// Reads only the payload, so the array must start at the payload and not at the two order
    /// bytes.
    /// </summary>
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    /// <summary>
    /// The caller's buffer must already be past the two order bytes, since ReadUnzipBuf reads
    /// payload fields only.
    /// </summary>
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 比赛双方编队确认中变更编队
  //  </summary>
  public class OBLANOR_002_021_ReqChangeLineupOnConfirming : _IALProtocolStructure {
    /// <summary>
    /// Starts with an empty lineup object, so sizing and writing work before setLineupInfo is
    /// called.
    /// </summary>
    public OBLANOR_002_021_ReqChangeLineupOnConfirming() {
      lineupInfo= new Common.Common_Lineup();
    }
    public byte getMainOrder() {
      return 0x02;
    }
    public byte getSubOrder() {
      // 0x15 is 21, matching the class name.
      return 0x15;
    }
    
    /// <summary>
    /// The lineup is the whole payload; its own GetBufSize, PutUnzipBuf and ReadUnzipBuf define the
    /// byte layout here.
    /// </summary>
    private Common.Common_Lineup lineupInfo;
    public Common.Common_Lineup getLineupInfo() { return lineupInfo; }
    /// <summary>
    /// Stores the given reference as is; if it is null, later sizing, reading and writing throw,
    /// because each of them dereferences the field.
    /// </summary>
    public void setLineupInfo(Common.Common_Lineup _lineupInfo) { lineupInfo = _lineupInfo; }
    /// <summary>
    /// The payload size is whatever the lineup reports, computed on every call, so it follows
    /// changes made to the lineup.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      size += lineupInfo.GetBufSize();
      return size;
    }
    /// <summary>
    /// Adds the 2 header bytes to the lineup size; a lineup reporting 30 bytes gives 32.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 2;
      size += lineupInfo.GetBufSize();
      return size;
    }
    /// <summary>
    /// Reads into the current lineup instance; the field itself is not replaced, so a reference
    /// returned earlier by getLineupInfo is the object being read into.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      lineupInfo.ReadUnzipBuf(_buf);
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      lineupInfo.PutUnzipBuf(_buf);
    }
    public byte[] makeFullPackage() {
      // The size is taken from the lineup at call time, and then the header and the lineup bytes
      // are written into that allocation.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    /// <summary>
    /// Same null rule as the other buffer overloads: nothing is written when the buffer is null.
    /// </summary>
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 通知比赛中的某个比赛方是否在编辑中
  //  </summary>
  public class OBLANOR_002_050_NotifyEditStateChangedOnConfirming : _IALProtocolStructure {
    /// <summary>
    /// Defaults to not editing, so a message that was never set encodes its flag as 0x00.
    /// </summary>
    public OBLANOR_002_050_NotifyEditStateChangedOnConfirming() {
      isEditing= false;
    }
    public byte getMainOrder() {
      return 0x02;
    }
    public byte getSubOrder() {
      // 0x32 is 50, matching the class name.
      return 0x32;
    }
    
    /// <summary>
    /// Editing state of one match side, carried as a single byte.
    /// </summary>
    private bool isEditing;
    public bool getIsEditing() { return isEditing; }
    public void setIsEditing(bool _isEditing) { isEditing = _isEditing; }
    /// <summary>
    /// One byte for the flag.
    /// </summary>
    public int GetBufSize() {
      int size = 1;
      return size;
    }
    /// <summary>
    /// 2 header bytes plus 1 flag byte gives 3.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 3;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // Any nonzero byte decodes as true, so 0x05 reads as editing; only 0x00 means not editing.
      isEditing = (_buf.get() == 0x00 ? false : true);
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      // Writes only 0x01 or 0x00, so a flag decoded from a byte such as 0x05 is sent back out as
      // 0x01.
      _buf.put((isEditing ? (byte)(0x01) : (byte)(0x00)));
    }
    public byte[] makeFullPackage() {
      // Allocates 3 bytes and fills them as main order 0x02, sub order 0x32, then the flag byte.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    /// <summary>
    /// The array must hold the flag byte first, with no order bytes in front of it.
    /// </summary>
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }
} //end of namespace OBLANOR.p002_MatchOp

namespace OBLANOR.p003_NormalOp {
  /// <summary>
  /// 查询平民场记录
  //  </summary>
  public class OBLANOR_003_001_ReqNormalBattleRecords : _IALProtocolStructure {
    public OBLANOR_003_001_ReqNormalBattleRecords() {
    }
    /// <summary>
    /// Main order 0x03 is shared by all the normal-mode messages in this namespace.
    /// </summary>
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x01;
    }
    /// <summary>
    /// No request fields; the full package is just the two order bytes 0x03 0x01.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    /// <summary>
    /// Nothing to read, so a received header for this message needs no further bytes.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民场记录详情
  //  </summary>
  public class OBLANOR_003_002_ReqNormalBattleRecordDetail : _IALProtocolStructure {
    public OBLANOR_003_002_ReqNormalBattleRecordDetail() {
      // Stays 0 until it is set, so an unset request encodes record id 0.
      recordId= 0;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x02;
    }
    
    /// <summary>
    /// The record id is the entire payload, written as one long.
    /// </summary>
    private long recordId;
    public long getRecordId() { return recordId; }
    public void setRecordId(long _recordId) { recordId = _recordId; }
    /// <summary>
    /// 8 bytes for the single long field.
    /// </summary>
    public int GetBufSize() {
      int size = 8;
      return size;
    }
    /// <summary>
    /// 2 header bytes plus the 8-byte long gives 10.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 10;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // Must read with the same width as PutUnzipBuf writes, because GetBufSize fixes the payload
      // at 8 bytes.
      recordId = _buf.getLong();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putLong(recordId);
    }
    public byte[] makeFullPackage() {
      // Allocates 10 bytes: 0x03, 0x02, then the 8-byte record id.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民场玩家相关信息
  //  </summary>
  public class OBLANOR_003_003_ReqPlayerInfo : _IALProtocolStructure {
    public OBLANOR_003_003_ReqPlayerInfo() {
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      // Sub order 0x03 equals the main order, so both header bytes of this request are 0x03.
      return 0x03;
    }
    /// <summary>
    /// No fields; the request is identified by its header alone.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 改名
  //  </summary>
  public class OBLANOR_003_004_ReqRename : _IALProtocolStructure {
    public OBLANOR_003_004_ReqRename() {
      // Starts as an empty string rather than null, so there is a value to size and write before
      // setNewName is called.
      newName= string.Empty;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x04;
    }
    
    private string newName;
    public string getNewName() { return newName; }
    /// <summary>
    /// Stores the string as given; the next GetBufSize call sizes whatever is stored at that time.
    /// </summary>
    public void setNewName(string _newName) { newName = _newName; }
    /// <summary>
    /// The payload size comes from ALProtocolCommon.GetStringBufSize, so it changes with the name
    /// and is recomputed on each call.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      size += ALProtocolCommon.GetStringBufSize(newName);
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      size += ALProtocolCommon.GetStringBufSize(newName);
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // The name is the only payload field and is read in the format putString writes, so both
      // sides must use the ALProtocolBuf string methods.
      newName = _buf.getString();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putString(newName);
    }
    public byte[] makeFullPackage() {
      // The allocation uses the current name's size, so a name set after this call does not change
      // the returned bytes.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 请求执行一条GM命令
  //  </summary>
  public class OBLANOR_003_005_ReqGmCommand : _IALProtocolStructure {
    public OBLANOR_003_005_ReqGmCommand() {
      // Empty string by default, encoded like any other string payload.
      command= string.Empty;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x05;
    }
    
    private string command;
    public string getCommand() { return command; }
    public void setCommand(string _command) { command = _command; }
    /// <summary>
    /// Same variable-size string layout as the rename request, with the command text as the only
    /// field.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      size += ALProtocolCommon.GetStringBufSize(command);
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      size += ALProtocolCommon.GetStringBufSize(command);
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // The payload is one string; this reads that string and nothing after it.
      command = _buf.getString();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putString(command);
    }
    public byte[] makeFullPackage() {
      // The buffer size is 2 plus the encoded command size, and it is filled as header, then the
      // string.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民场阵容编组信息
  //  </summary>
  public class OBLANOR_003_006_ReqQueryLineups : _IALProtocolStructure {
    public OBLANOR_003_006_ReqQueryLineups() {
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x06;
    }
    /// <summary>
    /// Empty payload; the full package is the two bytes 0x03 0x06.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民赛季信息
  //  </summary>
  public class OBLANOR_003_007_ReqSeasonInfo : _IALProtocolStructure {
    public OBLANOR_003_007_ReqSeasonInfo() {
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x07;
    }
    /// <summary>
    /// No fields, so the full package is always the 2-byte header.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民赛季排名榜数据
  //  </summary>
  public class OBLANOR_003_008_ReqSeasonRankList : _IALProtocolStructure {
    public OBLANOR_003_008_ReqSeasonRankList() {
      // Both values default to 0, so an unset request encodes start 0 and size 0.
      start= 0;
      size= 0;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x08;
    }
    
    /// <summary>
    /// Written first and read first; the pair order in PutUnzipBuf and ReadUnzipBuf must match.
    /// </summary>
    private int start;
    public int getStart() { return start; }
    public void setStart(int _start) { start = _start; }
    
    /// <summary>
    /// The second int of the payload. The locals named size in GetBufSize, makeFullPackage and
    /// makePackage hide this field inside those methods and do not change it.
    /// </summary>
    private int size;
    public int getSize() { return size; }
    public void setSize(int _size) { size = _size; }
    /// <summary>
    /// Two 4-byte ints: 4 + 4 = 8.
    /// </summary>
    public int GetBufSize() {
      int size = 8;
      return size;
    }
    /// <summary>
    /// 2 header bytes plus 8 payload bytes gives 10.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 10;
      return size;
    }
    /// <summary>
    /// Reads start, then size, matching the write order; if only one side swapped the order, the
    /// two values would be exchanged on arrival.
    /// </summary>
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      start = _buf.getInt();
      size = _buf.getInt();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putInt(start);
      _buf.putInt(size);
    }
    public byte[] makeFullPackage() {
      // This local size is the buffer length, 10, and not the field; the field value is written by
      // PutUnzipBuf below.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      // Here the local size is 8, the payload length without the order bytes.
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询平民拥有的头像
  //  </summary>
  public class OBLANOR_003_010_ReqQueryOwnedIcons : _IALProtocolStructure {
    public OBLANOR_003_010_ReqQueryOwnedIcons() {
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      // 0x0a is 10, matching the 010 in the class name.
      return 0x0a;
    }
    /// <summary>
    /// No fields; the full package is the header 0x03 0x0a.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 改变平民头像
  //  </summary>
  public class OBLANOR_003_011_ReqChangeIcon : _IALProtocolStructure {
    public OBLANOR_003_011_ReqChangeIcon() {
      // Stays 0 until it is set, and is encoded as an 8-byte long like the record id request.
      newIcon= 0;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      return 0x0b;
    }
    
    /// <summary>
    /// The icon value is the only payload field.
    /// </summary>
    private long newIcon;
    public long getNewIcon() { return newIcon; }
    public void setNewIcon(long _newIcon) { newIcon = _newIcon; }
    public int GetBufSize() {
      int size = 8;
      return size;
    }
    /// <summary>
    /// 2 header bytes plus 8 gives 10.
    /// </summary>
    public int GetFullPackBufSize() {
      int size = 10;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // Reads the 8-byte long written by PutUnzipBuf and replaces the stored icon value.
      newIcon = _buf.getLong();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putLong(newIcon);
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 查询玩家参数
  //  </summary>
  public class OBLANOR_003_012_ReqQueryPlayerParams : _IALProtocolStructure {
    public OBLANOR_003_012_ReqQueryPlayerParams() {
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      // 0x0c is 12, matching the class name.
      return 0x0c;
    }
    /// <summary>
    /// No fields, so this request has no payload and its full package is 2 bytes.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
    }
    public byte[] makeFullPackage() {
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }

  /// <summary>
  /// 请求检查玩家名
  //  </summary>
  public class OBLANOR_003_013_ReqCheckName : _IALProtocolStructure {
    public OBLANOR_003_013_ReqCheckName() {
      // Empty string by default, so a request that was never set still has a string to size and
      // write.
      name= string.Empty;
    }
    public byte getMainOrder() {
      return 0x03;
    }
    public byte getSubOrder() {
      // 0x0d is 13, matching the class name.
      return 0x0d;
    }
    
    private string name;
    public string getName() { return name; }
    public void setName(string _name) { name = _name; }
    /// <summary>
    /// Sized by the same string helper as the rename request, so the payload grows with the name
    /// being checked.
    /// </summary>
    public int GetBufSize() {
      int size = 0;
      size += ALProtocolCommon.GetStringBufSize(name);
      return size;
    }
    public int GetFullPackBufSize() {
      int size = 2;
      size += ALProtocolCommon.GetStringBufSize(name);
      return size;
    }
    public void ReadUnzipBuf(ALProtocolBuf _buf) {
      // Reads the single string payload; the header bytes must already have been consumed by the
      // caller.
      name = _buf.getString();
    }
    public void PutUnzipBuf(ALProtocolBuf _buf) {
      _buf.putString(name);
    }
    public byte[] makeFullPackage() {
      // Allocates 2 plus the encoded name size, then writes 0x03, 0x0d and the name.
      int size = GetBufSize() + 2;
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      buf.put(getMainOrder());
      buf.put(getSubOrder());
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void makeFullPackage(ALProtocolBuf _recBuf) {
      if (_recBuf == null) {
        return;
      }
      _recBuf.put(getMainOrder());
      _recBuf.put(getSubOrder());
      this.PutUnzipBuf(_recBuf);
    }
    public byte[] makePackage() {
      int size = GetBufSize();
      ALProtocolBuf buf = ALProtocolBuf.allocate(size);
      this.PutUnzipBuf(buf);
      return buf.getBuf();
    }
    public void readPackage(byte[] _buf) {
      ALProtocolBuf buf = new ALProtocolBuf(_buf);
      this.ReadUnzipBuf(buf);
    }
    public void readPackage(ALProtocolBuf _buf) {
      this.ReadUnzipBuf(_buf);
    }
  }
} //end of namespace OBLANOR.p003_NormalOp
