/*
 * Serializes an error code followed by an id list: 4 bytes for errCode, a 2-byte count, then 8
 * bytes per id. A full package puts order bytes 13 and 21 in front. The reader takes the fields
 * back in the order PutUnzipBuf wrote them, so errCode must stay first on both sides.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p013_ChatOp {
	/// <summary>
	/// Server answer 13/21 to changing the battle quick messages; errCode 0 is success.
	/// </summary>
	public class ZALSALIO_013_021_RetChangeBattleQuickMessageInfo : _IALProtocolStructure {
		private int errCode;
		private List<long> idList;

		public ZALSALIO_013_021_RetChangeBattleQuickMessageInfo() {
			errCode = 0;
			idList = new List<long>();
		}

		public byte getMainOrder() { return 13; }
		public byte getSubOrder() { return 21; }
		public int getErrCode() { return errCode; }
		public void setErrCode(int _errCode) { errCode = _errCode; }
		public List<long> getIdList() { return idList; }
		public void setIdList(List<long> _idList) { idList = _idList; }
		public void addIdList(long _idList) { idList.Add(_idList); }

		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 2;
			// With errCode, the count and two ids, the body is 4 + 2 + 16 = 22 bytes, and the full
			// package is 24.
			len += idList.Count * 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 2;
			len += idList.Count * 8;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			errCode = _buf.getInt();
			// The count is read as a short and the loop runs that many times, so a zero or
			// negative count adds nothing. Each id read is appended to the existing idList.
			short idListArrLen = _buf.getShort();
			for(int i = 0; i < idListArrLen; ++i) {
				long tmp_idList;
				tmp_idList = _buf.getLong();
				idList.Add(tmp_idList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(errCode);
			_buf.putShort((short)idList.Count);
			for(int i = 0; i < idList.Count; ++i) {
				_buf.putLong(idList[i]);
			}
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
