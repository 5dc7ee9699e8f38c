/*
 * Holds an actor id, its level and a list of float statistics, and serializes them through an
 * ALProtocolBuf. The list is written as a 2-byte count followed by 4 bytes per value, so the size
 * grows with the list. ZALSALIO_Stastics_TeamDataItem stores these records behind a 4-byte length
 * taken from GetBufSize.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One actor's battle statistics.
	/// </summary>
	public class ZALSALIO_Stastics_ActorBattleData : _IALProtocolStructure {
		private long actorId;
		private int actorLevel;
		private List<float> dataList;

		public ZALSALIO_Stastics_ActorBattleData() {
			actorId = 0;
			actorLevel = 0;
			dataList = new List<float>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getActorId() { return actorId; }
		public void setActorId(long _actorId) { actorId = _actorId; }
		public int getActorLevel() { return actorLevel; }
		public void setActorLevel(int _actorLevel) { actorLevel = _actorLevel; }
		public List<float> getDataList() { return dataList; }
		public void setDataList(List<float> _dataList) { dataList = _dataList; }
		public void addDataList(float _dataList) { dataList.Add(_dataList); }

		/// <summary>
		/// Counts 8 for actorId, 4 for actorLevel, 2 for the count and 4 per value. Three values
		/// give 14 + 12 = 26.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 2;
			len += dataList.Count * 4;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 2;
			// For the same three values this gives 28.
			len += dataList.Count * 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			actorId = _buf.getLong();
			actorLevel = _buf.getInt();
			// The count is read first and decides how many floats follow.
			short dataListArrLen = _buf.getShort();
			for(int i = 0; i < dataListArrLen; ++i) {
				float tmp_dataList;
				tmp_dataList = _buf.getFloat();
				dataList.Add(tmp_dataList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(actorId);
			_buf.putInt(actorLevel);
			// Writes the count as a short ahead of the values, matching the 2 bytes counted in
			// GetBufSize.
			_buf.putShort((short)dataList.Count);
			for(int i = 0; i < dataList.Count; ++i) {
				_buf.putFloat(dataList[i]);
			}
		}

		/// <summary>
		/// Allocates GetBufSize() + 2 bytes, for example 28 for three values.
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
		/// A null buffer is skipped.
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
