/*
 * Holds one mail's content key, its string parameters and a nested attachment pack. Serialization
 * writes sId, the content string, a two-byte count with each parameter string, then a four-byte
 * length followed by the pack body. ReadUnzipBuf follows the same path and uses the pack's length
 * to reposition the cursor after ZALSALIO_UniformPack decodes itself. GetBufSize must therefore
 * count exactly what PutUnzipBuf writes, including the pack size from its own GetBufSize.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The content of one mail: a language key with its parameters and the attached items.
	/// </summary>
	public class ZALSALIO_MailDetails : _IALProtocolStructure {
		private long sId;
		private string content;
		private List<string> contentParams;
		/// <summary>
		/// Both the constructor and each read create a fresh pack, so sizing and writing can
		/// dereference it. A null pack passed to setUniformPack would break them.
		/// </summary>
		private ZALSALIO_UniformPack uniformPack;

		public ZALSALIO_MailDetails() {
			sId = 0;
			content = string.Empty;
			contentParams = new List<string>();
			uniformPack = new ZALSALIO_UniformPack();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getSId() { return sId; }
		public void setSId(long _sId) { sId = _sId; }
		public string getContent() { return content; }
		public void setContent(string _content) { content = _content; }
		public List<string> getContentParams() { return contentParams; }
		public void setContentParams(List<string> _contentParams) { contentParams = _contentParams; }
		public void addContentParams(string _contentParams) { contentParams.Add(_contentParams); }
		public ZALSALIO_UniformPack getUniformPack() { return uniformPack; }
		public void setUniformPack(ZALSALIO_UniformPack _uniformPack) { uniformPack = _uniformPack; }

		/// <summary>
		/// There are 14 fixed bytes (sId 8, parameter count 2, pack length 4) plus the content
		/// string, each parameter string and the pack body. With no parameters, that is 14 plus
		/// content plus pack.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(content);
			len += 2;
			for(int i = 0; i < contentParams.Count; ++i) {
				len += ALProtocolCommon.GetStringBufSize(contentParams[i]);
			}
			len += 4;
			len += uniformPack.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += ALProtocolCommon.GetStringBufSize(content);
			len += 2;
			for(int i = 0; i < contentParams.Count; ++i) {
				len += ALProtocolCommon.GetStringBufSize(contentParams[i]);
			}
			len += 4;
			len += uniformPack.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			sId = _buf.getLong();
			content = _buf.getString();
			// The count is a signed short, and each parameter read is appended to contentParams.
			short contentParamsArrLen = _buf.getShort();
			for(int i = 0; i < contentParamsArrLen; ++i) {
				string tmp_contentParams;
				tmp_contentParams = _buf.getString();
				contentParams.Add(tmp_contentParams);
			}
			// Saving the length and start position lets the cursor move to the end of the pack no
			// matter how many bytes its reader consumes.
			int uniformPack_size = _buf.getInt();
			int where_uniformPack = _buf.getCurPos();
			uniformPack = new ZALSALIO_UniformPack();
			uniformPack.ReadUnzipBuf(_buf);
			_buf.setPosition(where_uniformPack + uniformPack_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(sId);
			_buf.putString(content);
			// The two-byte count means the list must stay at or below short.MaxValue entries to be
			// read back as the same number.
			_buf.putShort((short)contentParams.Count);
			for(int i = 0; i < contentParams.Count; ++i) {
				_buf.putString(contentParams[i]);
			}
			// The prefix is taken from the pack's GetBufSize right before its bytes are written,
			// so the reader can skip exactly that many.
			_buf.putInt(uniformPack.GetBufSize());
			uniformPack.PutUnzipBuf(_buf);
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
