/*
 * Holds a limited recharge good's id, limit, recharged count and remaining seconds, and serializes
 * them through an ALProtocolBuf in a fixed order. No field changes width, so GetBufSize is
 * constant.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One limited recharge good, a fixed 20-byte body.
	/// </summary>
	public class ZALSALIO_RechargedLimitGood : _IALProtocolStructure {
		private long goodId;
		private int limitNum;
		private int rechargedNum;
		private int restRemainSec;

		public ZALSALIO_RechargedLimitGood() {
			goodId = 0;
			limitNum = 0;
			rechargedNum = 0;
			restRemainSec = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getGoodId() { return goodId; }
		public void setGoodId(long _goodId) { goodId = _goodId; }
		public int getLimitNum() { return limitNum; }
		public void setLimitNum(int _limitNum) { limitNum = _limitNum; }
		public int getRechargedNum() { return rechargedNum; }
		public void setRechargedNum(int _rechargedNum) { rechargedNum = _rechargedNum; }
		public int getRestRemainSec() { return restRemainSec; }
		public void setRestRemainSec(int _restRemainSec) { restRemainSec = _restRemainSec; }

		/// <summary>
		/// goodId takes 8, and limitNum, rechargedNum and restRemainSec take 4 each, for 20 in all.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// 20 + 2 = 22.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// The field order must match PutUnzipBuf: the long first, then the three ints.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			goodId = _buf.getLong();
			limitNum = _buf.getInt();
			rechargedNum = _buf.getInt();
			restRemainSec = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(goodId);
			_buf.putInt(limitNum);
			_buf.putInt(rechargedNum);
			_buf.putInt(restRemainSec);
		}

		/// <summary>
		/// Produces 22 bytes: two zero bytes from getMainOrder and getSubOrder, followed by the
		/// 20-byte body.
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
		/// Does nothing for a null buffer.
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
		/// Produces only the 20-byte body.
		/// </summary>
		public byte[] makePackage() {
			int len = GetBufSize();
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Expects a body-only array such as the one makePackage returns, since ReadUnzipBuf starts
		/// straight at goodId.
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
