/*
 * Reply to a goods purchase carrying a four-byte code, an eight-byte goods id and a string of
 * extra info. These are written and read in that order, behind main order 5 and sub order 3 in a
 * full package. The string's share of the size comes from ALProtocolCommon.GetStringBufSize and
 * must match what putString writes, or the allocated buffer will not fit the body.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p005_ShopOp {
	/// <summary>
	/// Server answer 5/3 to buying server goods: the code, the goods and the extra info for the payment.
	/// </summary>
	public class ZALSALIO_005_003_RetBuyServerGoods : _IALProtocolStructure {
		private int errorCode;
		private long serverGoodsId;
		private string serverExInfo;

		public ZALSALIO_005_003_RetBuyServerGoods() {
			errorCode = 0;
			serverGoodsId = 0;
			// A fresh object holds an empty string, not null, for the size and write calls.
			serverExInfo = string.Empty;
		}

		public byte getMainOrder() { return 5; }
		public byte getSubOrder() { return 3; }
		public int getErrorCode() { return errorCode; }
		public void setErrorCode(int _errorCode) { errorCode = _errorCode; }
		public long getServerGoodsId() { return serverGoodsId; }
		public void setServerGoodsId(long _serverGoodsId) { serverGoodsId = _serverGoodsId; }
		public string getServerExInfo() { return serverExInfo; }
		public void setServerExInfo(string _serverExInfo) { serverExInfo = _serverExInfo; }

		/// <summary>
		/// The body size is 4 + 8 plus the string's size, and GetFullPackBufSize is the same plus
		/// 2.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(serverExInfo);
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(serverExInfo);
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			// Fields are read in the order they were written; any other order misreads every later
			// byte.
			errorCode = _buf.getInt();
			serverGoodsId = _buf.getLong();
			serverExInfo = _buf.getString();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errorCode);
			_buf.putLong(serverGoodsId);
			_buf.putString(serverExInfo);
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
