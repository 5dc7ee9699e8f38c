/*
 * Pairs a team configuration id with one Common_Lineup and serializes both through an
 * ALProtocolBuf. The lineup is written after a 4-byte copy of its own size, and ReadUnzipBuf uses
 * that size to land exactly after the lineup.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A saved lineup and the team configuration it belongs to.
	/// </summary>
	public class ZALSALIO_PlayerCommonLineup : _IALProtocolStructure {
		private long teamConfigID;
		private Common_Lineup lineUp;

		public ZALSALIO_PlayerCommonLineup() {
			teamConfigID = 0;
			lineUp = new Common_Lineup();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getTeamConfigID() { return teamConfigID; }
		public void setTeamConfigID(long _teamConfigID) { teamConfigID = _teamConfigID; }
		public Common_Lineup getLineUp() { return lineUp; }
		public void setLineUp(Common_Lineup _lineUp) { lineUp = _lineUp; }

		/// <summary>
		/// Counts 8 for teamConfigID, 4 for the length prefix and then the lineup body. A lineup of
		/// L bytes gives 12 + L.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += lineUp.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += lineUp.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			teamConfigID = _buf.getLong();
			int lineUp_size = _buf.getInt();
			int where_lineUp = _buf.getCurPos();
			lineUp = new Common_Lineup();
			lineUp.ReadUnzipBuf(_buf);
			// Resets the position to the lineup start plus the stored length, so unread or extra
			// lineup bytes do not shift later reads.
			_buf.setPosition(where_lineUp + lineUp_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(teamConfigID);
			// The prefix comes from GetBufSize, so Common_Lineup's size count must match what its
			// PutUnzipBuf writes.
			_buf.putInt(lineUp.GetBufSize());
			lineUp.PutUnzipBuf(_buf);
		}

		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// A null buffer returns without writing anything.
		/// </summary>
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
