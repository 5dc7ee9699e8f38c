/*
 * Carries a member uid and that member's Common_VoiceSetting. The body is an 8-byte long, then the
 * setting prefixed by its 4-byte size. PutUnzipBuf measures the setting with its own GetBufSize,
 * and ReadUnzipBuf uses the sent size to step past it. makeFullPackage writes main order 8 and sub
 * order 44 in front.
 */
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p008_CustomGameOpt {
	/// <summary>
	/// Server notice 8/44 of a room member's changed voice setting.
	/// </summary>
	public class ZALSALIO_008_044_OnVoiceSettingChgedCustoming : _IALProtocolStructure {
		private long uid;
		/// <summary>
		/// Must not be null when measuring or writing, because GetBufSize and PutUnzipBuf call into
		/// it directly.
		/// </summary>
		private Common_VoiceSetting voiceSetting;

		public ZALSALIO_008_044_OnVoiceSettingChgedCustoming() {
			uid = 0;
			voiceSetting = new Common_VoiceSetting();
		}

		public byte getMainOrder() { return 8; }
		public byte getSubOrder() { return 44; }
		public long getUid() { return uid; }
		public void setUid(long _uid) { uid = _uid; }
		public Common_VoiceSetting getVoiceSetting() { return voiceSetting; }
		public void setVoiceSetting(Common_VoiceSetting _voiceSetting) { voiceSetting = _voiceSetting; }

		/// <summary>
		/// 8 bytes for uid, 4 for the setting's length prefix, then the setting's own size; for
		/// example, a 6-byte setting gives 18 body bytes.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 8;
			len += 4;
			len += voiceSetting.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += voiceSetting.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			uid = _buf.getLong();
			int voiceSetting_size = _buf.getInt();
			int where_voiceSetting = _buf.getCurPos();
			// The field is replaced by a new instance, so a setting obtained earlier from
			// getVoiceSetting is not updated. The jump to the start plus the sent size realigns
			// the buffer whatever the setting reader consumed.
			voiceSetting = new Common_VoiceSetting();
			voiceSetting.ReadUnzipBuf(_buf);
			_buf.setPosition(where_voiceSetting + voiceSetting_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(uid);
			_buf.putInt(voiceSetting.GetBufSize());
			voiceSetting.PutUnzipBuf(_buf);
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
