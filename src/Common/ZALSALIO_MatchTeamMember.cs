/*
 * Carries one team member's id, name, icon, ready flag, grades, starhoner, legendscore and lineup,
 * and writes or reads them through an ALProtocolBuf. The layout follows the match player record
 * but inserts three values before the lineup, so a buffer made by one type cannot be read as the
 * other. GetBufSize must keep pace with PutUnzipBuf, because the package builders size their
 * buffers from it.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One member of a match team.
	/// </summary>
	public class ZALSALIO_MatchTeamMember : _IALProtocolStructure {
		private long uid;
		private string cname;
		private long icon;
		private bool isReady;
		private long grades;
		private int starhoner;
		private long legendscore;
		private Common_Lineup lineup;

		public ZALSALIO_MatchTeamMember() {
			uid = 0;
			cname = string.Empty;
			icon = 0;
			isReady = false;
			grades = 0;
			starhoner = 0;
			legendscore = 0;
			lineup = new Common_Lineup();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public string getCname() { return cname; }
		public void setCname(string _cname) { cname = _cname; }
		public long getIcon() { return icon; }
		public void setIcon(long _icon) { icon = _icon; }
		public bool getIsReady() { return isReady; }
		public void setIsReady(bool _isReady) { isReady = _isReady; }
		public long getGrades() { return grades; }
		public void setGrades(long _grades) { grades = _grades; }
		public int getStarhoner() { return starhoner; }
		public void setStarhoner(int _starhoner) { starhoner = _starhoner; }
		public long getLegendscore() { return legendscore; }
		public void setLegendscore(long _legendscore) { legendscore = _legendscore; }
		public Common_Lineup getLineup() { return lineup; }
		public void setLineup(Common_Lineup _lineup) { lineup = _lineup; }

		/// <summary>
		/// Counts 8 for uid, the name size, 8 for icon, 1 for the ready flag, 8 for grades, 4 for
		/// starhoner, 8 for legendscore, 4 for the lineup length and then the lineup. For a name
		/// size S and a lineup size L that is 41 + S + L.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(cname);
			len += 8;
			len += 1;
			len += 8;
			len += 4;
			len += 8;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		/// <summary>
		/// Two more than GetBufSize, so 43 + S + L, which matches the allocation in
		/// makeFullPackage.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(cname);
			len += 8;
			len += 1;
			len += 8;
			len += 4;
			len += 8;
			len += 4;
			len += lineup.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			cname = _buf.getString();
			icon = _buf.getLong();
			isReady = _buf.get() != 0;
			grades = _buf.getLong();
			// starhoner is a 4-byte int in this record.
			starhoner = _buf.getInt();
			legendscore = _buf.getLong();
			int lineup_size = _buf.getInt();
			int where_lineup = _buf.getCurPos();
			lineup = new Common_Lineup();
			lineup.ReadUnzipBuf(_buf);
			// Moving to the lineup start plus its written length skips any lineup bytes
			// Common_Lineup did not read, which keeps later reads aligned.
			_buf.setPosition(where_lineup + lineup_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putString(cname);
			_buf.putLong(icon);
			_buf.put(isReady ? (byte)1 : (byte)0);
			_buf.putLong(grades);
			_buf.putInt(starhoner);
			_buf.putLong(legendscore);
			_buf.putInt(lineup.GetBufSize());
			lineup.PutUnzipBuf(_buf);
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
		/// Writes the two order bytes and then the body into the caller's buffer. A null buffer is
		/// ignored without error.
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

		/// <summary>
		/// The array must hold only the body, as made by makePackage, since ReadUnzipBuf starts
		/// straight at uid.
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
