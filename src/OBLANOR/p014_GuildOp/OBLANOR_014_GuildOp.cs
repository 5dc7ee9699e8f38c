/*
 * Defines the request messages for one group of guild operations, each a class that serializes
 * itself for the protocol library under main order 14 and a sub order of its own. Every class
 * follows the same contract: GetBufSize reports the body length, PutUnzipBuf writes the fields in
 * a fixed order, and ReadUnzipBuf reads them back in that same order. The makeFullPackage
 * overloads put the two header bytes (main order, then sub order) ahead of the body, while
 * makePackage and readPackage deal in the body alone. The guild-setting request differs from the
 * rest by wrapping a nested structure in a length prefix, which the reader then uses to skip to
 * the end of that structure.
 */
using ALBasicProtocolPack;
using Common;

namespace OBLANOR.p014_GuildOp
{
	/// <summary>
	/// Request carrying a member uid and a new post value, with sub order 12; its body is a long
	/// followed by an int.
	/// </summary>
	public class
		OBLANOR_014_012_ReqChangeMemberPost : _IALProtocolStructure
	{
		private long uid;
		private int guildPost;
		
		/// <summary>
		/// Both fields start at zero, so a request sent without calling the setters carries uid 0
		/// and post 0.
		/// </summary>
		public OBLANOR_014_012_ReqChangeMemberPost()
		{
			uid = 0;
			guildPost = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 12;
		}
		
		public long getUid()
		{
			return uid;
		}
		
		public void setUid(long _uid)
		{
			uid = _uid;
		}
		
		public int getGuildPost()
		{
			return guildPost;
		}
		
		public void setGuildPost(int _guildPost)
		{
			guildPost = _guildPost;
		}
		
		/// <summary>
		/// Fixed body size: 8 bytes for the long uid plus 4 for the int post gives 12. This must
		/// change whenever a field is added to PutUnzipBuf, because makePackage allocates exactly
		/// this many bytes.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 12;
			
			return resSize;
		}
		
		/// <summary>
		/// Body size plus the two header bytes: 12 + 2 = 14.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int resSize = 14;
			
			return resSize;
		}

		/// <summary>
		/// Reads uid and then guildPost from the buffer's current position; the order must mirror
		/// PutUnzipBuf or the two values would be misread.
		/// </summary>
		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			uid = _buf.getLong();
			guildPost = _buf.getInt();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(uid);
			_buf.putInt(guildPost);
		}

		/// <summary>
		/// Allocates body size + 2, writes main order 14 and sub order 12, then the body, so the
		/// returned array is 14 bytes laid out as [14, 12, uid(8), post(4)].
		/// </summary>
		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)12);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		/// <summary>
		/// Appends the header and body to a buffer owned by the caller, which must already have
		/// room for GetFullPackBufSize bytes; on a null buffer the method returns without writing
		/// anything or raising an error.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)12);
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Produces the body only, with no order bytes, so the receiver must already know the
		/// message type; this is the form readPackage expects.
		/// </summary>
		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		/// <summary>
		/// Wraps a body-only array, so any header bytes must already be stripped, otherwise they
		/// would be read as part of uid.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		/// <summary>
		/// Reads from wherever the shared buffer's position is, which lets a caller that has
		/// already consumed the header decode the body in place.
		/// </summary>
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request that carries a full guild base info structure, with sub order 13; the structure goes
	/// on the wire behind an int length prefix.
	/// </summary>
	public class OBLANOR_014_013_ReqGuildSetting : _IALProtocolStructure
	{
		/// <summary>
		/// Set to a fresh instance by the constructor; GetBufSize and PutUnzipBuf dereference it,
		/// so passing null to the setter would make sizing and writing fail.
		/// </summary>
		private OBLANOR_GuildBaseInfo
			guildBaseInfo;
		
		public OBLANOR_014_013_ReqGuildSetting()
		{
			guildBaseInfo = new OBLANOR_GuildBaseInfo();
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 13;
		}
		
		public OBLANOR_GuildBaseInfo getGuildBaseInfo()
		{
			return guildBaseInfo;
		}
		
		public void setGuildBaseInfo(OBLANOR_GuildBaseInfo _guildBaseInfo)
		{
			guildBaseInfo = _guildBaseInfo;
		}
		
		/// <summary>
		/// Body is a 4-byte length prefix followed by the nested structure; for example, a nested
		/// size of 20 gives 4 + 20 = 24.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 0;
			resSize +=  4 + guildBaseInfo.GetBufSize();
			
			return resSize;
		}
		
		/// <summary>
		/// Same as GetBufSize plus the 2 order bytes, so a nested size of 20 gives 26.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			resSize +=  4 + guildBaseInfo.GetBufSize();
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			// The length prefix comes first; the position right after it is saved so the reader
			// can seek from it once the nested decode has run.
			int guildBaseInfo_size = _buf.getInt();
			int guildBaseInfo_bufCurPos = _buf.getCurPos();
			guildBaseInfo.ReadUnzipBuf(_buf);
			// Jumps to start + declared size, so the reader ends just past the nested block even
			// if the nested decoder consumed fewer bytes than the prefix declared.
			_buf.setPosition(guildBaseInfo_bufCurPos + guildBaseInfo_size);
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			// The prefix is the nested structure's own reported size, so the nested GetBufSize
			// must agree with what its PutUnzipBuf actually writes; any mismatch would misplace
			// the reader's seek.
			_buf.putInt(guildBaseInfo.GetBufSize());
			guildBaseInfo.PutUnzipBuf(_buf);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)13);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)13);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Disband request with sub order 14; it carries no fields, so the message consists of its
	/// header alone.
	/// </summary>
	public class
		OBLANOR_014_014_ReqDisbandGuild : _IALProtocolStructure
	{
		public OBLANOR_014_014_ReqDisbandGuild()
		{
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 14;
		}
		
		/// <summary>
		/// Empty body, so makePackage allocates a zero-length buffer.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 0;
			
			return resSize;
		}
		
		/// <summary>
		/// Only the two order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			
			return resSize;
		}

		/// <summary>
		/// Nothing to read; the buffer position is left untouched.
		/// </summary>
		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		/// <summary>
		/// Produces exactly two bytes, [14, 14], because PutUnzipBuf writes nothing after the
		/// header.
		/// </summary>
		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)14);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)14);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request for the guild application list, sub order 15; like the disband request it has no
	/// body, so its full package is [14, 15].
	/// </summary>
	public class
		OBLANOR_014_015_ReqGuildApplyList : _IALProtocolStructure
	{
		public OBLANOR_014_015_ReqGuildApplyList()
		{
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 15;
		}
		
		/// <summary>
		/// Zero-byte body; the full form is just the two order bytes reported by
		/// GetFullPackBufSize.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 0;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)15);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)15);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Decision on one application, sub order 16; the body is a long applicant sid followed by one
	/// byte for the accept flag.
	/// </summary>
	public class
		OBLANOR_014_016_ReqDealGuildApply : _IALProtocolStructure
	{
		private long appSid;
		private bool isAccept;
		
		public OBLANOR_014_016_ReqDealGuildApply()
		{
			appSid = 0;
			isAccept = false;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 16;
		}
		
		public long getAppSid()
		{
			return appSid;
		}
		
		public void setAppSid(long _appSid)
		{
			appSid = _appSid;
		}
		
		public bool getIsAccept()
		{
			return isAccept;
		}
		
		public void setIsAccept(bool _isAccept)
		{
			isAccept = _isAccept;
		}
		
		/// <summary>
		/// 8 bytes for the long sid plus 1 byte for the flag gives 9.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 9;
			
			return resSize;
		}
		
		/// <summary>
		/// 9 + 2 header bytes = 11.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int resSize = 11;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			appSid = _buf.getLong();
			// Any nonzero byte decodes as true; only 0 decodes as false.
			isAccept = (_buf.get() == 0) ? false : true;
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(appSid);
			// The flag is always written as exactly 1 or 0, so a round trip returns the same
			// value.
			_buf.put((byte)(isAccept? 1 : 0));
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is 11 bytes: [14, 16, sid(8), flag(1)].
			resBuf.put((byte)14);
			resBuf.put((byte)16);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)16);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to load the guild chat list, sub order 17; it has no fields, so its full package is
	/// [14, 17].
	/// </summary>
	public class
		OBLANOR_014_017_ReqLoadGuildChatList : _IALProtocolStructure
	{
		public OBLANOR_014_017_ReqLoadGuildChatList()
		{
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 17;
		}
		
		public int GetBufSize()
		{
			// Zero-byte body, so makePackage returns an empty array.
			int resSize = 0;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)17);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)17);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Guild chat message with sub order 18; the body is a single string whose encoded length
	/// varies.
	/// </summary>
	public class
		OBLANOR_014_018_ReqSendGuildChat : _IALProtocolStructure
	{
		private string content;
		
		public OBLANOR_014_018_ReqSendGuildChat()
		{
			// Starts as an empty string so that sizing and writing have a value to work with
			// before setContent is called.
			content = string.Empty;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 18;
		}
		
		public string getContent()
		{
			return content;
		}
		
		public void setContent(string _content)
		{
			content = _content;
		}
		
		/// <summary>
		/// The size depends on the current content and is computed by the protocol library's
		/// string-size helper, which must match what putString writes; it is recomputed on each
		/// call, so allocation tracks the latest setContent.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 0;
			resSize += ALProtocolCommon.GetStringBufSize(content);
			
			return resSize;
		}
		
		/// <summary>
		/// String size plus the 2 order bytes.
		/// </summary>
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			resSize += ALProtocolCommon.GetStringBufSize(content);
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			// The string is read from the current position; how many bytes it consumes is decided
			// by the library's string format.
			content = _buf.getString();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putString(content);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			resBuf.put((byte)14);
			resBuf.put((byte)18);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)18);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to change the guild icon, sub order 20; the icon value is sent as a long.
	/// </summary>
	public class
		OBLANOR_014_020_ReqChangeGuildIcon : _IALProtocolStructure
	{
		private long icon;
		
		public OBLANOR_014_020_ReqChangeGuildIcon()
		{
			icon = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 20;
		}
		
		public long getIcon()
		{
			return icon;
		}
		
		public void setIcon(long _icon)
		{
			icon = _icon;
		}
		
		/// <summary>
		/// One long gives 8 bytes; the full package adds 2 for a total of 10.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 8;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 10;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			icon = _buf.getLong();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(icon);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is [14, 20, icon(8)].
			resBuf.put((byte)14);
			resBuf.put((byte)20);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)20);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to change the guild national value, sub order 21; it is a single long, laid out the
	/// same way as the icon request.
	/// </summary>
	public class
		OBLANOR_014_021_ReqChangeGuildNational : _IALProtocolStructure
	{
		private long national;
		
		public OBLANOR_014_021_ReqChangeGuildNational()
		{
			national = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 21;
		}
		
		public long getNational()
		{
			return national;
		}
		
		public void setNational(long _national)
		{
			national = _national;
		}
		
		/// <summary>
		/// One long, so 8 body bytes and 10 with the header.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 8;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 10;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			national = _buf.getLong();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(national);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is [14, 21, national(8)].
			resBuf.put((byte)14);
			resBuf.put((byte)21);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)21);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to change the join grades setting, sub order 22; the value goes out as a long.
	/// </summary>
	public class
		OBLANOR_014_022_ReqChangeGuildJoinGrades : _IALProtocolStructure
	{
		private long joinGrades;
		
		public OBLANOR_014_022_ReqChangeGuildJoinGrades()
		{
			joinGrades = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 22;
		}
		
		public long getJoinGrades()
		{
			return joinGrades;
		}
		
		public void setJoinGrades(long _joinGrades)
		{
			joinGrades = _joinGrades;
		}
		
		/// <summary>
		/// 8 bytes for the long; GetFullPackBufSize returns 10 with the header.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 8;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 10;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			joinGrades = _buf.getLong();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(joinGrades);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is [14, 22, joinGrades(8)].
			resBuf.put((byte)14);
			resBuf.put((byte)22);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)22);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to change the join limit, sub order 23; unlike the neighbouring setting requests it
	/// sends an int rather than a long.
	/// </summary>
	public class
		OBLANOR_014_023_ReqChangeGuildJoinLimit : _IALProtocolStructure
	{
		private int joinLimt;
		
		public OBLANOR_014_023_ReqChangeGuildJoinLimit()
		{
			joinLimt = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 23;
		}
		
		public int getJoinLimt()
		{
			return joinLimt;
		}
		
		public void setJoinLimt(int _joinLimt)
		{
			joinLimt = _joinLimt;
		}
		
		/// <summary>
		/// One int gives 4 bytes, so the full package is 6.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 4;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 6;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			// Reads 4 bytes as an int; a sender writing a long here would leave the reader
			// misaligned, so both ends must keep the int.
			joinLimt = _buf.getInt();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putInt(joinLimt);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is [14, 23, joinLimt(4)].
			resBuf.put((byte)14);
			resBuf.put((byte)23);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)23);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request to change the guild manifesto, sub order 24; like the chat request its body is one
	/// variable-length string.
	/// </summary>
	public class
		OBLANOR_014_024_ReqChangeGuildManifesto : _IALProtocolStructure
	{
		private string manifesto;
		
		public OBLANOR_014_024_ReqChangeGuildManifesto()
		{
			// Empty by default, so a request sent without setManifesto still serializes a valid
			// string.
			manifesto = string.Empty;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 24;
		}
		
		public string getManifesto()
		{
			return manifesto;
		}
		
		public void setManifesto(string _manifesto)
		{
			manifesto = _manifesto;
		}
		
		/// <summary>
		/// Sized by the library's string-size helper on each call, so the buffer matches the
		/// current manifesto text.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 0;
			resSize += ALProtocolCommon.GetStringBufSize(manifesto);
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 2;
			resSize += ALProtocolCommon.GetStringBufSize(manifesto);
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			manifesto = _buf.getString();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putString(manifesto);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Header bytes 14 and 24 come first, followed by the encoded string.
			resBuf.put((byte)14);
			resBuf.put((byte)24);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)24);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Daily sign-in request, sub order 30; it carries the guild id as a long.
	/// </summary>
	public class
		OBLANOR_014_030_ReqGuildDailySign : _IALProtocolStructure
	{
		private long guildId;
		
		public OBLANOR_014_030_ReqGuildDailySign()
		{
			guildId = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 30;
		}
		
		public long getGuildId()
		{
			return guildId;
		}
		
		public void setGuildId(long _guildId)
		{
			guildId = _guildId;
		}
		
		/// <summary>
		/// 8 bytes for the long id, 10 once the two order bytes are added.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 8;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 10;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			guildId = _buf.getLong();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(guildId);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// Full array is [14, 30, guildId(8)].
			resBuf.put((byte)14);
			resBuf.put((byte)30);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)30);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}

	/// <summary>
	/// Request for the donate list, sub order 31; its body has the same single-long layout as the
	/// sign-in request, and only the sub order tells the two apart on the wire.
	/// </summary>
	public class
		OBLANOR_014_031_ReqGuildReqDonateList : _IALProtocolStructure
	{
		private long guildId;
		
		public OBLANOR_014_031_ReqGuildReqDonateList()
		{
			guildId = 0;
		}
		
		public byte getMainOrder()
		{
			return 14;
		}
		
		public byte getSubOrder()
		{
			return 31;
		}
		
		public long getGuildId()
		{
			return guildId;
		}
		
		public void setGuildId(long _guildId)
		{
			guildId = _guildId;
		}
		
		/// <summary>
		/// 8 bytes for guildId; the full package adds 2 for 10.
		/// </summary>
		public int GetBufSize()
		{
			int resSize = 8;
			
			return resSize;
		}
		
		public int GetFullPackBufSize()
		{
			int resSize = 10;
			
			return resSize;
		}

		public void ReadUnzipBuf(
			ALProtocolBuf _buf)
		{
			guildId = _buf.getLong();
		}

		public void PutUnzipBuf(
			ALProtocolBuf _buf)
		{
			_buf.putLong(guildId);
		}

		public byte[] makeFullPackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			resBufSize += 2;
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);
			// The sub order byte 31 is the only thing distinguishing this package from the sign-in
			// request with the same guild id.
			resBuf.put((byte)14);
			resBuf.put((byte)31);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf)
		{
			if (_recBuf == null)
			{
				return;
			}
			_recBuf.put((byte)14);
			_recBuf.put((byte)31);
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage()
		{
			int resBufSize = 0;
			resBufSize += GetBufSize();
			ALProtocolBuf resBuf;
			resBuf = ALProtocolBuf.allocate(resBufSize);

			PutUnzipBuf(resBuf);
			return resBuf.getBuf();
		}

		/// <summary>
		/// Expects exactly the 8-byte body; pass the array from makePackage rather than from
		/// makeFullPackage, whose two header bytes would be read as part of the id.
		/// </summary>
		public void readPackage(byte[] _buf)
		{
			ALProtocolBuf buf;
			buf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf)
		{
			ReadUnzipBuf(_buf);
		}
	}
}
