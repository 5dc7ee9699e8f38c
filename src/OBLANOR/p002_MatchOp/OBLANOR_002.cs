/*
 * Defines the request messages of protocol group 2, each a class implementing the
 * ALBasicProtocolPack structure interface that turns its fields into bytes and back. Every class
 * reports main order 2 and its own sub order. GetBufSize sizes the body, PutUnzipBuf writes the
 * fields in declaration order, and ReadUnzipBuf reads them back in that same order.
 * makeFullPackage puts the two order bytes in front of the body, while makePackage writes the body
 * alone. readPackage goes straight to ReadUnzipBuf without consuming any order bytes, so the
 * buffer it gets must be positioned at the body. Five classes carry no fields and produce a
 * two-byte, header-only package.
 */
namespace OBLANOR.p002_MatchOp
{
        /// <summary>
        /// Request carrying a dungeon id, a lineup and a default-lineup flag. Its body is 8 bytes,
        /// then the lineup's own bytes, then 1 flag byte, in that order on both write and read.
        /// </summary>
        public class OBLANOR_002_001_ReqStartNormalMatch:ALBasicProtocolPack._IALProtocolStructure
	{
		/// <summary>
		/// Written with putLong as the first 8 bytes of the body.
		/// </summary>
		private long dungeonId;//副本ID
		/// <summary>
		/// Created in the constructor so that sizing and serializing work on a fresh instance. It
		/// must stay non-null, because GetBufSize, PutUnzipBuf and ReadUnzipBuf all call into it.
		/// </summary>
		private Common.Common_Lineup lineupInfo;//玩家自定义阵容
		/// <summary>
		/// Carried on the wire as a single byte after the lineup bytes.
		/// </summary>
		private bool isUseDefaultLineup;//是否默认阵容
		public OBLANOR_002_001_ReqStartNormalMatch(){
			dungeonId = 0;
			lineupInfo = new Common.Common_Lineup();
			isUseDefaultLineup = false;
		}
		/// <summary>
		/// Main order byte returned by every request in this namespace. makeFullPackage writes it
		/// as the first header byte.
		/// </summary>
		public byte getMainOrder(){
			return 2;
		}
		/// <summary>
		/// Sub order 1 tells this request apart from the others under main order 2. It is the
		/// second header byte.
		/// </summary>
		public byte getSubOrder(){
			return 1;
		}
		public long getDungeonId(){
			return dungeonId;
		}
		public void setDungeonId(long _dungeonId){
			dungeonId = _dungeonId;
		}

		public Common.Common_Lineup getLineupInfo(){
			return lineupInfo;
		}
		/// <summary>
		/// Replaces the held lineup. Passing null makes the next GetBufSize, PutUnzipBuf or
		/// ReadUnzipBuf throw when it calls into the lineup.
		/// </summary>
		public void setLineupInfo(Common.Common_Lineup _lineupInfo){
			lineupInfo = _lineupInfo;
		}

		public bool getIsUseDefaultLineup(){
			return isUseDefaultLineup;
		}
		public void setIsUseDefaultLineup(bool _isUseDefaultLineup){
			isUseDefaultLineup = _isUseDefaultLineup;
		}

		/// <summary>
		/// The body size must equal the bytes PutUnzipBuf writes, because makeFullPackage and
		/// makePackage allocate exactly this much. For example, a lineup reporting 20 bytes gives 8
		/// + 20 + 1 = 29.
		/// </summary>
		public int GetBufSize()
		{
			int length = 0;
			length += 8;//副本ID
			length += lineupInfo.GetBufSize();//玩家自定义阵容
			length += 1;//是否默认阵容
			return length;
		}
		/// <summary>
		/// Adds the two order bytes to the body size, so the example above gives 31.
		/// makeFullPackage computes the same sum on its own, so the two must be kept in step.
		/// </summary>
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// Reads the fields in the same order PutUnzipBuf writes them. The lineup is filled in
		/// place on the held instance rather than replaced.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			dungeonId = _buf.getLong ();
			lineupInfo.ReadUnzipBuf (_buf);
			// Any non-zero byte reads as true, so only 0 means false.
			isUseDefaultLineup = (_buf.get () == 0) ? false: true;
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (dungeonId);
			lineupInfo.PutUnzipBuf (_buf);
			// Writes exactly 0 or 1 for the flag, so a value read back here gives the same bool.
			_buf.put (isUseDefaultLineup == false ? (byte)0 : (byte)1);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// Sized as header plus body, so the two order bytes and PutUnzipBuf fill the buffer
			// with nothing left over.
			int length = GetBufSize ()+2;
			// The size is taken from the fields as they stand at call time, so any setter calls
			// must come before this.
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			// The sub order must follow the main order, and both must come before the body,
			// because readers take the header from the front.
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		/// <summary>
		/// Writes header and body into a caller-owned buffer at its current position. A null buffer
		/// is ignored and nothing is written. No room is checked here, so the caller sizes the
		/// buffer, for example with GetFullPackBufSize.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			// Body only, with no order bytes, for callers that write the header themselves.
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			// Wraps the raw array and reads straight into the fields, so the array must start with
			// the body, not the two order bytes.
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		/// <summary>
		/// Reads from the buffer as given, so a caller that has already consumed the order bytes
		/// can continue in the same buffer.
		/// </summary>
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with no body. Sub order 3 alone identifies it.
        /// </summary>
        public class OBLANOR_002_003_ReqCancelNormalMatch:ALBasicProtocolPack._IALProtocolStructure
	{

		public OBLANOR_002_003_ReqCancelNormalMatch(){

		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 3;
		}

		public int GetBufSize()
		{
			// Zero-length body, so makePackage allocates an empty buffer and makeFullPackage
			// yields just the 2 order bytes.
			int length = 0;
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// Nothing to read or write. Kept so this class has the same shape as the requests with
		/// fields.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// Allocates 0 + 2 = 2 bytes, filled entirely by main order 2 and sub order 3.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		/// <summary>
		/// With a non-null buffer, this appends only the two header bytes, since PutUnzipBuf writes
		/// nothing.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Another request without fields, distinguished only by sub order 4. Its full package is
        /// two bytes: 2, then 4.
        /// </summary>
        public class OBLANOR_002_004_ReqBattleState:ALBasicProtocolPack._IALProtocolStructure
	{

		public OBLANOR_002_004_ReqBattleState(){

		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 4;
		}

		public int GetBufSize()
		{
			int length = 0;
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// Empty read, so readPackage on this class consumes no bytes from the buffer.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			// Allocates a zero-length buffer, because there is no body.
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request without fields under sub order 6, using the same 2-byte framing as the other
        /// empty requests.
        /// </summary>
        public class OBLANOR_002_006_ReqConfirmMatchReady:ALBasicProtocolPack._IALProtocolStructure
	{

		public OBLANOR_002_006_ReqConfirmMatchReady(){

		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 6;
		}

		public int GetBufSize()
		{
			int length = 0;
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// Yields the two bytes 2 and 6.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request whose body is a single 8-byte dungeon id, so the body is 8 bytes and the full
        /// package 10.
        /// </summary>
        public class OBLANOR_002_007_ReqSetupMatchTeam:ALBasicProtocolPack._IALProtocolStructure
	{
		private long dungeonId;//副本ID
		public OBLANOR_002_007_ReqSetupMatchTeam(){
			dungeonId = 0;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 7;
		}
		public long getDungeonId(){
			return dungeonId;
		}
		public void setDungeonId(long _dungeonId){
			dungeonId = _dungeonId;
		}

		public int GetBufSize()
		{
			int length = 0;
			// Must stay equal to the one putLong in PutUnzipBuf.
			length += 8;//副本ID
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// One getLong takes the whole 8-byte body.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			dungeonId = _buf.getLong ();
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (dungeonId);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 8 + 2 = 10 bytes: two order bytes, then the id.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with two 8-byte ids, team first and invited player second. Body 16 bytes, full
        /// package 18.
        /// </summary>
        public class OBLANOR_002_008_ReqInvitePlayer:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		private long invitedUid;//被邀请的ID
		public OBLANOR_002_008_ReqInvitePlayer(){
			teamId = 0;
			invitedUid = 0;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 8;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public long getInvitedUid(){
			return invitedUid;
		}
		public void setInvitedUid(long _invitedUid){
			invitedUid = _invitedUid;
		}

		public int GetBufSize()
		{
			int length = 0;
			// Two longs give 8 + 8 = 16 bytes of body.
			length += 8;//组队ID
			length += 8;//被邀请的ID
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// The two reads must keep the order used by PutUnzipBuf. Both fields are longs, so a swap
		/// would not change any size and would go unnoticed.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			teamId = _buf.getLong ();
			invitedUid = _buf.getLong ();
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
			_buf.putLong (invitedUid);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 16 + 2 = 18 bytes: order bytes 2 and 8, then the two ids.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request without fields under sub order 10. Its full package is the two bytes 2 and 10.
        /// </summary>
        public class OBLANOR_002_010_ReqRoomInfo:ALBasicProtocolPack._IALProtocolStructure
	{

		public OBLANOR_002_010_ReqRoomInfo(){

		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 10;
		}

		public int GetBufSize()
		{
			int length = 0;
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// Allocates exactly the 2 header bytes.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with an 8-byte inviter uid followed by a 1-byte accept flag. Body 9 bytes, full
        /// package 11.
        /// </summary>
        public class OBLANOR_002_011_ReqJoinMatchTeam:ALBasicProtocolPack._IALProtocolStructure
	{
		private long inviterUid;//邀请者UID
		private bool isAccept;//是否接受
		public OBLANOR_002_011_ReqJoinMatchTeam(){
			inviterUid = 0;
			isAccept = false;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 11;
		}
		public long getInviterUid(){
			return inviterUid;
		}
		public void setInviterUid(long _inviterUid){
			inviterUid = _inviterUid;
		}

		public bool getIsAccept(){
			return isAccept;
		}
		public void setIsAccept(bool _isAccept){
			isAccept = _isAccept;
		}

		public int GetBufSize()
		{
			int length = 0;
			// 8 for the uid plus 1 for the flag gives 9.
			length += 8;//邀请者UID
			length += 1;//是否接受
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			inviterUid = _buf.getLong ();
			// Any non-zero byte counts as accepted. Only 0 reads as false.
			isAccept = (_buf.get () == 0) ? false: true;
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (inviterUid);
			// The flag is written as exactly 0 or 1, after the uid.
			_buf.put (isAccept == false ? (byte)0 : (byte)1);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 9 + 2 = 11 bytes in all.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		/// <summary>
		/// A null buffer is skipped silently. Otherwise the header and 9-byte body are appended at
		/// the buffer's position.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request whose body is only an 8-byte team id. Body 8 bytes, full package 10.
        /// </summary>
        public class OBLANOR_002_013_ReqLeaveMatchTeam:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		public OBLANOR_002_013_ReqLeaveMatchTeam(){
			teamId = 0;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 13;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public int GetBufSize()
		{
			int length = 0;
			length += 8;//组队ID
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			// Reads the single long that makes up the whole body.
			teamId = _buf.getLong ();
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 8 + 2 = 10 bytes: order bytes 2 and 13, then the team id.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request without fields under sub order 14. Its full package is the two bytes 2 and 14.
        /// </summary>
        public class OBLANOR_002_014_ReqQueryMatchTeamInfo:ALBasicProtocolPack._IALProtocolStructure
	{

		public OBLANOR_002_014_ReqQueryMatchTeamInfo(){

		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 14;
		}

		public int GetBufSize()
		{
			int length = 0;
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// Allocates exactly the 2 header bytes.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with an 8-byte team id followed by a lineup. For example, a lineup reporting 20
        /// bytes gives a body of 28 and a full package of 30.
        /// </summary>
        public class OBLANOR_002_016_ReqSetTeamLineup:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		/// <summary>
		/// Created in the constructor and must stay non-null, since sizing, writing and reading all
		/// call into it.
		/// </summary>
		private Common.Common_Lineup lineupInfo;//玩家自定义阵容
		public OBLANOR_002_016_ReqSetTeamLineup(){
			teamId = 0;
			lineupInfo = new Common.Common_Lineup();
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 16;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public Common.Common_Lineup getLineupInfo(){
			return lineupInfo;
		}
		/// <summary>
		/// Replaces the held lineup. A null here makes the next sizing or serializing call throw.
		/// </summary>
		public void setLineupInfo(Common.Common_Lineup _lineupInfo){
			lineupInfo = _lineupInfo;
		}

		public int GetBufSize()
		{
			int length = 0;
			length += 8;//组队ID
			// This is the variable part: the lineup decides its own size. The sum stays correct
			// only while the lineup's GetBufSize matches what its PutUnzipBuf writes.
			length += lineupInfo.GetBufSize();//玩家自定义阵容
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			teamId = _buf.getLong ();
			// Fills the held lineup in place, right after the 8-byte team id.
			lineupInfo.ReadUnzipBuf (_buf);
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
			// The lineup goes after the team id, matching the read order.
			lineupInfo.PutUnzipBuf (_buf);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// The allocation follows the lineup's size at call time, so the lineup must be set
			// before packing.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with an 8-byte team id followed by a 1-byte ready flag. Body 9 bytes, full
        /// package 11.
        /// </summary>
        public class OBLANOR_002_017_ReqSetTeamReady:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		private bool isReady;//是否准备游戏
		public OBLANOR_002_017_ReqSetTeamReady(){
			teamId = 0;
			isReady = false;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 17;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public bool getIsReady(){
			return isReady;
		}
		public void setIsReady(bool _isReady){
			isReady = _isReady;
		}

		public int GetBufSize()
		{
			int length = 0;
			length += 8;//组队ID
			// One byte for the flag, giving 9 in all.
			length += 1;//是否准备游戏
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			teamId = _buf.getLong ();
			// Any non-zero byte reads as ready. Only 0 reads as false.
			isReady = (_buf.get () == 0) ? false: true;
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
			// Writes exactly 0 or 1 after the team id.
			_buf.put (isReady == false ? (byte)0 : (byte)1);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 9 + 2 = 11 bytes: order bytes 2 and 17, then the body.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request whose body is only an 8-byte team id, under sub order 18. Body 8 bytes, full
        /// package 10.
        /// </summary>
        public class OBLANOR_002_018_ReqTeamStartMatch:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		public OBLANOR_002_018_ReqTeamStartMatch(){
			teamId = 0;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 18;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public int GetBufSize()
		{
			int length = 0;
			length += 8;//组队ID
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			// The single long is the whole body.
			teamId = _buf.getLong ();
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 8 + 2 = 10 bytes.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
        /// <summary>
        /// Request with two 8-byte values, team id first and member uid second. Body 16 bytes, full
        /// package 18.
        /// </summary>
        public class OBLANOR_002_019_ReqTeamKickMember:ALBasicProtocolPack._IALProtocolStructure
	{
		private long teamId;//组队ID
		private long memberUid;//成员UID
		public OBLANOR_002_019_ReqTeamKickMember(){
			teamId = 0;
			memberUid = 0;
		}
		public byte getMainOrder(){
			return 2;
		}
		public byte getSubOrder(){
			return 19;
		}
		public long getTeamId(){
			return teamId;
		}
		public void setTeamId(long _teamId){
			teamId = _teamId;
		}

		public long getMemberUid(){
			return memberUid;
		}
		public void setMemberUid(long _memberUid){
			memberUid = _memberUid;
		}

		public int GetBufSize()
		{
			int length = 0;
			length += 8;//组队ID
			// 8 + 8 = 16 bytes of body.
			length += 8;//成员UID
			return length;
		}
		public int GetFullPackBufSize(){
			int length = 2;
			length += GetBufSize ();
			return length;
		}

		/// <summary>
		/// Reads in the same order PutUnzipBuf writes. Both values are longs, so swapping them
		/// would keep every size and corrupt the values without any error.
		/// </summary>
		public void ReadUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			teamId = _buf.getLong ();
			memberUid = _buf.getLong ();
		}
		public void PutUnzipBuf( ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong (teamId);
			_buf.putLong (memberUid);
		}

		//制作完整的数据包
		public byte[] makeFullPackage(){
			// 16 + 2 = 18 bytes: order bytes 2 and 19, then the two longs.
			int length = GetBufSize ()+2;
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入主次序
		 	finalBuf.put( getMainOrder () );
			finalBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf();
		}
		/// <summary>
		/// A null buffer returns without writing anything. Otherwise 18 bytes are appended.
		/// </summary>
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
			if (_recBuf == null)
				return;
			//写入主次序
			_recBuf.put( getMainOrder () );
			_recBuf.put( getSubOrder () );
			//写入包体
			PutUnzipBuf(_recBuf);
		}
		//制作本体数据包
		public byte[] makePackage(){
			int length = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf finalBuf = ALBasicProtocolPack.ALProtocolBuf.allocate(length);
			//写入包体
			PutUnzipBuf(finalBuf);
			return finalBuf.getBuf ();

		}
		//读取协议包
		public void readPackage(byte[] _buf){
			ALBasicProtocolPack.ALProtocolBuf finalBuf  = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(finalBuf);
		}
		/// <summary>
		/// Expects the buffer positioned at the team id, after any header bytes have already been
		/// consumed.
		/// </summary>
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
	}
}
