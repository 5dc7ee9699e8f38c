/*
 * Battle statistic notice holding one stat record. The body is a four-byte size and then the
 * record's bytes, with main order 3 and sub order 60 in front in a full package. After reading,
 * the cursor jumps to the start plus that size, so it stays aligned even if the record parses
 * fewer bytes.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p003_NormalOp {
	/// <summary>
	/// Server notice 3/60 of one changed battle statistic.
	/// </summary>
	public class ZALSALIO_003_060_OnBattleStatUpdated : _IALProtocolStructure {
		private ZALSALIO_BattleStatInfo stat;

		public ZALSALIO_003_060_OnBattleStatUpdated() {
			stat = new ZALSALIO_BattleStatInfo();
		}

		public byte getMainOrder() { return 3; }
		public byte getSubOrder() { return 60; }
		public ZALSALIO_BattleStatInfo getStat() { return stat; }
		public void setStat(ZALSALIO_BattleStatInfo _stat) { stat = _stat; }

		/// <summary>
		/// Sizing and writing call into stat, so it must not be null; for an 8-byte record the body
		/// is 12 bytes and the full package 14.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += stat.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += stat.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			int stat_size = _buf.getInt();
			int where_stat = _buf.getCurPos();
			// Each read makes a fresh record, so references taken from getStat before reading keep
			// the old values.
			stat = new ZALSALIO_BattleStatInfo();
			stat.ReadUnzipBuf(_buf);
			_buf.setPosition(where_stat + stat_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(stat.GetBufSize());
			stat.PutUnzipBuf(_buf);
		}

		public byte[] makeFullPackage() {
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
