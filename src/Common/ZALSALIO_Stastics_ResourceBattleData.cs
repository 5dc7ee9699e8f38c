/*
 * Holds a list of float values and a single float, resAbout, and serializes them through an
 * ALProtocolBuf. The list goes first as a 2-byte count and 4 bytes per value. resAbout follows it,
 * so its offset depends on the list length.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A team's resource statistics.
	/// </summary>
	public class ZALSALIO_Stastics_ResourceBattleData : _IALProtocolStructure {
		private List<float> dataList;
		private float resAbout;

		public ZALSALIO_Stastics_ResourceBattleData() {
			dataList = new List<float>();
			resAbout = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public List<float> getDataList() { return dataList; }
		public void setDataList(List<float> _dataList) { dataList = _dataList; }
		public void addDataList(float _dataList) { dataList.Add(_dataList); }
		public float getResAbout() { return resAbout; }
		public void setResAbout(float _resAbout) { resAbout = _resAbout; }

		/// <summary>
		/// Counts 2 for the count, 4 per value and 4 for resAbout. Two values give 2 + 8 + 4 = 14.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 2;
			len += dataList.Count * 4;
			len += 4;
			return len;
		}

		/// <summary>
		/// For two values this gives 16.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			len += dataList.Count * 4;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short dataListArrLen = _buf.getShort();
			for(int i = 0; i < dataListArrLen; ++i) {
				float tmp_dataList;
				tmp_dataList = _buf.getFloat();
				dataList.Add(tmp_dataList);
			}
			// resAbout is read only after every list value, since its position follows the last
			// float.
			resAbout = _buf.getFloat();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			// The count is a 2-byte short, matching the 2 bytes counted in GetBufSize and read by
			// getShort.
			_buf.putShort((short)dataList.Count);
			for(int i = 0; i < dataList.Count; ++i) {
				_buf.putFloat(dataList[i]);
			}
			_buf.putFloat(resAbout);
		}

		/// <summary>
		/// Allocates a buffer of GetBufSize() + 2 bytes, which is 16 for two values.
		/// </summary>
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

		/// <summary>
		/// Expects the bare body from makePackage.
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
