/*
 * Describes one entry of a rank list and serializes it through an ALProtocolBuf. The entry holds a
 * rank, an id, a name, an icon, grades, starhoner, legendscore and a server id. The name is the
 * only variable-width field, so the size depends on ALProtocolCommon's string size. Unlike the
 * match team member, starhoner here is a long, so the two records give the same-named value
 * different widths.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One player in a season rank list.
	/// </summary>
	public class ZALSALIO_RankInfo : _IALProtocolStructure {
		private int rank;
		private long uid;
		private string playername;
		private long icon;
		private long grades;
		private long starhoner;
		private long legendscore;
		private int serverId;

		public ZALSALIO_RankInfo() {
			rank = 0;
			uid = 0;
			playername = string.Empty;
			icon = 0;
			grades = 0;
			starhoner = 0;
			legendscore = 0;
			serverId = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getRank() { return rank; }
		public void setRank(int _rank) { rank = _rank; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getPlayername() { return playername; }
		public void setPlayername(string _playername) { playername = _playername; }
		public long getIcon() { return icon; }
		public void setIcon(long _icon) { icon = _icon; }
		public long getGrades() { return grades; }
		public void setGrades(long _grades) { grades = _grades; }
		public long getStarhoner() { return starhoner; }
		public void setStarhoner(long _starhoner) { starhoner = _starhoner; }
		public long getLegendscore() { return legendscore; }
		public void setLegendscore(long _legendscore) { legendscore = _legendscore; }
		public int getServerId() { return serverId; }
		public void setServerId(int _serverId) { serverId = _serverId; }

		/// <summary>
		/// Counts 4 for rank, 8 for uid, the name size S, 8 each for icon, grades, starhoner and
		/// legendscore, and 4 for serverId. That gives 48 + S.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playername);
			len += 8;
			len += 8;
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		/// <summary>
		/// 50 + S, two bytes more than GetBufSize.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(playername);
			len += 8;
			len += 8;
			len += 8;
			len += 8;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			rank = _buf.getInt();
			uid = _buf.getLong();
			playername = _buf.getString();
			icon = _buf.getLong();
			grades = _buf.getLong();
			// Reads 8 bytes here, since starhoner is a long in this record.
			starhoner = _buf.getLong();
			legendscore = _buf.getLong();
			serverId = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(rank);
			_buf.putLong(uid);
			_buf.putString(playername);
			_buf.putLong(icon);
			_buf.putLong(grades);
			_buf.putLong(starhoner);
			_buf.putLong(legendscore);
			_buf.putInt(serverId);
		}

		/// <summary>
		/// Sizes the buffer as GetBufSize() + 2, the same as GetFullPackBufSize.
		/// </summary>
		public byte[] makeFullPackage() {
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Writes nothing when the buffer is null.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf) {
			if (_recBuf == null) {
				return;
			}
			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		/// <summary>
		/// Produces only the body, 48 + S bytes.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// The array must begin at rank; an array from makeFullPackage would have its two zero
		/// bytes read into rank.
		/// </summary>
		public void readPackage(byte[] _buf) {
			ALProtocolBuf tmpBuf = new ALProtocolBuf(_buf);
			ReadUnzipBuf(tmpBuf);
		}

		public void readPackage(ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}
}
