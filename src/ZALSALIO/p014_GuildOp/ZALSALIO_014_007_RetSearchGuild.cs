/*
 * Carries search results as a framed list of guild records: a 2-byte count, then for each record a
 * 4-byte length taken from that record's GetBufSize, followed by its bytes. The writer and both
 * size methods iterate guildList in the same order, so GetFullPackBufSize equals the bytes that
 * makeFullPackage writes, including the leading order bytes 14 and 7.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO.p014_GuildOp {
	/// <summary>
	/// Server answer 14/7 with the guilds a search found.
	/// </summary>
	public class ZALSALIO_014_007_RetSearchGuild : _IALProtocolStructure {
		private List<Common_GuildInfo> guildList;

		public ZALSALIO_014_007_RetSearchGuild() {
			guildList = new List<Common_GuildInfo>();
		}

		public byte getMainOrder() { return 14; }
		public byte getSubOrder() { return 7; }
		public List<Common_GuildInfo> getGuildList() { return guildList; }
		public void setGuildList(List<Common_GuildInfo> _guildList) { guildList = _guildList; }
		public void addGuildList(Common_GuildInfo _guildList) { guildList.Add(_guildList); }

		public int GetBufSize() {
			int len = 0;
			len += 2;
			for(int i = 0; i < guildList.Count; ++i) {
				len += 4;
				len += guildList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 2;
			for(int i = 0; i < guildList.Count; ++i) {
				// The loop adds 4 bytes per record for the length prefix, so three records of 20
				// bytes each give 2 + 3 × 24 = 74 body bytes, or 76 in full.
				len += 4;
				len += guildList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			short guildListArrLen = _buf.getShort();
			for(int i = 0; i < guildListArrLen; ++i) {
				Common_GuildInfo tmp_guildList = new Common_GuildInfo();
				int tmp_guildList_size = _buf.getInt();
				int where_guildList = _buf.getCurPos();
				tmp_guildList.ReadUnzipBuf(_buf);
				// Because the position is reset from the recorded length, a record whose reader
				// consumes fewer bytes than were framed does not shift the next record. Results
				// are appended to any existing entries.
				_buf.setPosition(where_guildList + tmp_guildList_size);
				guildList.Add(tmp_guildList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putShort((short)guildList.Count);
			for(int i = 0; i < guildList.Count; ++i) {
				_buf.putInt(guildList[i].GetBufSize());
				guildList[i].PutUnzipBuf(_buf);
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
