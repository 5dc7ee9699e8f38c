/*
 * Holds one activity's progress and serializes it through ALProtocolBuf. The fields go out in the
 * order long, int, long, one byte, int, and come back in that same order. The body is therefore a
 * fixed 25 bytes, which GetBufSize must match. makePackage writes only that body into an array of
 * exactly that size. makeFullPackage puts the main and sub order bytes, both 0 here, in front of
 * it. readPackage reads the same layout from the start of an array, or from wherever a buffer's
 * cursor stands.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One activity's progress: its id, current step, counter, done state and when the step was done.
	/// </summary>
	public class Common_ActivityInfo : _IALProtocolStructure {
		private long activity;
		private int curStep;
		private long curCounter;
		private bool curServerDoneState;
		private int curStepDoneTime;

		public Common_ActivityInfo() {
			activity = 0;
			curStep = 0;
			curCounter = 0;
			curServerDoneState = false;
			curStepDoneTime = 0;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getActivity() { return activity; }
		public void setActivity(long _activity) { activity = _activity; }
		public int getCurStep() { return curStep; }
		public void setCurStep(int _curStep) { curStep = _curStep; }
		public long getCurCounter() { return curCounter; }
		public void setCurCounter(long _curCounter) { curCounter = _curCounter; }
		public bool getCurServerDoneState() { return curServerDoneState; }
		public void setCurServerDoneState(bool _curServerDoneState) { curServerDoneState = _curServerDoneState; }
		public int getCurStepDoneTime() { return curStepDoneTime; }
		public void setCurStepDoneTime(int _curStepDoneTime) { curStepDoneTime = _curStepDoneTime; }

		/// <summary>
		/// activity 8 + curStep 4 + curCounter 8 + done flag 1 + curStepDoneTime 4 = 25 bytes.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += 8;
			len += 1;
			len += 4;
			return len;
		}

		/// <summary>
		/// Two order bytes plus the 25-byte body, giving 27.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 8;
			len += 1;
			len += 4;
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			activity = _buf.getLong();
			curStep = _buf.getInt();
			curCounter = _buf.getLong();
			// Any nonzero byte counts as done; PutUnzipBuf only ever writes 1 or 0.
			curServerDoneState = _buf.get() != 0;
			curStepDoneTime = _buf.getInt();
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(activity);
			_buf.putInt(curStep);
			_buf.putLong(curCounter);
			_buf.put(curServerDoneState ? (byte)1 : (byte)0);
			// curStepDoneTime comes last, so it must also be read last.
			_buf.putInt(curStepDoneTime);
		}

		public byte[] makeFullPackage() {
			// The two extra bytes hold the order bytes, so this matches GetFullPackBufSize and
			// leaves no unused bytes.
			int len = GetBufSize() + 2;
			ALProtocolBuf tmpBuf = ALProtocolBuf.allocate(len);
			tmpBuf.put(getMainOrder());
			tmpBuf.put(getSubOrder());
			PutUnzipBuf(tmpBuf);
			return tmpBuf.getBuf();
		}

		/// <summary>
		/// Appends at the given buffer's cursor; the caller must leave 27 bytes free. A null buffer
		/// writes nothing.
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
		/// Reading starts at index 0 and uses the first 25 bytes; a shorter array throws an
		/// IndexOutOfRangeException.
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
