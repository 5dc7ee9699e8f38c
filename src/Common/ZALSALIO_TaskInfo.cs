/*
 * Carries one task's instance id, reference id and counter as three 8-byte longs, a fixed 24-byte
 * body that is written and read in that order. makeFullPackage puts the two order bytes, both 0,
 * in front for 26 bytes, while makePackage returns the body alone. ReadUnzipBuf expects the body
 * with no order bytes ahead of it.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One task: instance, reference and counter.
	/// </summary>
	public class ZALSALIO_TaskInfo : _IALProtocolStructure {
		private long instanceId;
		private long taskRefId;
		private long curCounter;

		public ZALSALIO_TaskInfo() {
			instanceId = 0;
			taskRefId = 0;
			curCounter = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getInstanceId() { return instanceId; }
		public void setInstanceId(long _instanceId) { instanceId = _instanceId; }
		public long getTaskRefId() { return taskRefId; }
		public void setTaskRefId(long _taskRefId) { taskRefId = _taskRefId; }
		public long getCurCounter() { return curCounter; }
		public void setCurCounter(long _curCounter) { curCounter = _curCounter; }

		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 8;
			len += 8;
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 8;
			len += 8;
			return len;
		}

		/// <summary>
		/// Reads in the same order PutUnzipBuf writes. Since all three fields are longs of the same
		/// size, swapping two lines on one side only would quietly exchange values instead of
		/// failing.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			instanceId = _buf.getLong();
			taskRefId = _buf.getLong();
			curCounter = _buf.getLong();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(instanceId);
			_buf.putLong(taskRefId);
			_buf.putLong(curCounter);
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
			// With a null buffer the call returns without writing.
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
