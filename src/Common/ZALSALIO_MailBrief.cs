/*
 * Holds one mail's summary: server id, title, sender name, three timestamps and a reward flag. The
 * two strings come right after the id, so every field after them sits at an offset that depends on
 * the string lengths. PutUnzipBuf and ReadUnzipBuf keep one shared order, and the size methods
 * count the same fields. makeFullPackage and makePackage build byte arrays from PutUnzipBuf, and
 * readPackage decodes through ReadUnzipBuf.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The summary of one mail.
	/// </summary>
	public class ZALSALIO_MailBrief : _IALProtocolStructure {
		private long sId;
		private string title;
		private string senderName;
		private long readTime;
		private long createTime;
		private long pickUpTime;
		private bool isReward;

		public ZALSALIO_MailBrief() {
			sId = 0;
			title = string.Empty;
			senderName = string.Empty;
			readTime = 0;
			createTime = 0;
			pickUpTime = 0;
			isReward = false;
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getSId() { return sId; }
		public void setSId(long _sId) { sId = _sId; }
		public string getTitle() { return title; }
		public void setTitle(string _title) { title = _title; }
		public string getSenderName() { return senderName; }
		public void setSenderName(string _senderName) { senderName = _senderName; }
		public long getReadTime() { return readTime; }
		public void setReadTime(long _readTime) { readTime = _readTime; }
		public long getCreateTime() { return createTime; }
		public void setCreateTime(long _createTime) { createTime = _createTime; }
		public long getPickUpTime() { return pickUpTime; }
		public void setPickUpTime(long _pickUpTime) { pickUpTime = _pickUpTime; }
		public bool getIsReward() { return isReward; }
		public void setIsReward(bool _isReward) { isReward = _isReward; }

		/// <summary>
		/// There are 33 fixed bytes (sId 8, three timestamps of 8 each, reward flag 1) plus the
		/// encoded sizes of title and senderName.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(title);
			len += ALProtocolCommon.GetStringBufSize(senderName);
			len += 8;
			len += 8;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// This is GetBufSize plus two for the order bytes, the same length that makeFullPackage
		/// allocates.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(title);
			len += ALProtocolCommon.GetStringBufSize(senderName);
			len += 8;
			len += 8;
			len += 8;
			len += 1;
			return len;
		}

		/// <summary>
		/// title must be read before senderName and both before the timestamps. Every later
		/// position depends on the string lengths, so reordering any read misaligns the rest.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			sId = _buf.getLong();
			title = _buf.getString();
			senderName = _buf.getString();
			readTime = _buf.getLong();
			createTime = _buf.getLong();
			pickUpTime = _buf.getLong();
			// Any nonzero byte marks a reward mail, while PutUnzipBuf only ever writes 1 or 0.
			isReward = _buf.get() != 0;
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(sId);
			_buf.putString(title);
			_buf.putString(senderName);
			_buf.putLong(readTime);
			_buf.putLong(createTime);
			_buf.putLong(pickUpTime);
			_buf.put(isReward ? (byte)1 : (byte)0);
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
		/// Writing starts at the caller's buffer position, and a null buffer is ignored without any
		/// error.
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
		/// Only the body is decoded from the wrapped array, and no order bytes are expected before
		/// sId.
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
