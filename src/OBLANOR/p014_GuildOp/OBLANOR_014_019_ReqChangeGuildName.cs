/*
 * Carries the new guild name as one string for request 14/19. Its size depends on the string, so
 * both size methods ask ALProtocolCommon.GetStringBufSize, and the full size adds the two order
 * bytes.
 */
using ALBasicProtocolPack;
using Common;

namespace OBLANOR.p014_GuildOp {
	/// <summary>
	/// Client request 14/19 to rename the guild.
	/// </summary>
	public class OBLANOR_014_019_ReqChangeGuildName : _IALProtocolStructure {
		private string name;

		public OBLANOR_014_019_ReqChangeGuildName() {
			// Starts empty rather than null, so a package built without setName still has a string
			// to size and write.
			name = string.Empty;
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 19; }
		public string getName() { return name; }
		public void setName(string _name) { name = _name; }

		public int GetBufSize() {
			int len = 0;
			len += ALProtocolCommon.GetStringBufSize(name);
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += ALProtocolCommon.GetStringBufSize(name);
			return len;
		}

		/// <summary>
		/// Reads back the string written by PutUnzipBuf, replacing the current name.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			name = _buf.getString();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putString(name);
		}

		public byte[] makeFullPackage() {
			// The size is taken from the current name, so setName has to come before the package
			// is built.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
