/*
 * Holds one growth sub task's reference id, progress counter and reward-taken flag, and serializes
 * them as two longs and a byte. All methods share that order, and the package methods wrap
 * PutUnzipBuf in buffers sized by GetBufSize.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One growth sub task, a fixed 17-byte body.
	/// </summary>
	public class ZALSALIO_GrowthTaskInfo : _IALProtocolStructure {
		private long taskRefId;
		private long curCounter;
		private bool hasTookReward;

		public ZALSALIO_GrowthTaskInfo() {
			taskRefId = 0;
			curCounter = 0;
			hasTookReward = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getTaskRefId() { return taskRefId; }
		public void setTaskRefId(long _taskRefId) { taskRefId = _taskRefId; }
		public long getCurCounter() { return curCounter; }
		public void setCurCounter(long _curCounter) { curCounter = _curCounter; }
		public bool getHasTookReward() { return hasTookReward; }
		public void setHasTookReward(bool _hasTookReward) { hasTookReward = _hasTookReward; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// A full package is the 17-byte body plus two order bytes, 19 in all.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 1;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			taskRefId = _buf.getLong();
			curCounter = _buf.getLong();
			// Any nonzero byte means the reward was taken, while PutUnzipBuf only ever writes 1 or
			// 0.
			hasTookReward = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(taskRefId);
			_buf.putLong(curCounter);
			_buf.put(hasTookReward ? (byte)1 : (byte)0);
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
		/// Nothing is written when the buffer is null. Otherwise the order bytes and body go in at
		/// the buffer's current position.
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
		/// The result holds only the body, with no order bytes, so it is the form that readPackage
		/// decodes directly.
		/// </summary>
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
