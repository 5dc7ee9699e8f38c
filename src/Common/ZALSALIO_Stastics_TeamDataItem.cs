/*
 * Gathers one team's statistics and serializes them through an ALProtocolBuf. The statistics are a
 * group id, two lists of ZALSALIO_Stastics_ActorBattleData and one list of
 * ZALSALIO_Stastics_ResourceBattleData. Each list is written as a 2-byte count, then for every
 * item a 4-byte length from that item's GetBufSize, followed by the item's own body. ReadUnzipBuf
 * uses those lengths to jump to the next item after each nested read, so PutUnzipBuf, GetBufSize
 * and the item types' size counts must stay in step.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// The battle statistics of one team.
	/// </summary>
	public class ZALSALIO_Stastics_TeamDataItem : _IALProtocolStructure {
		private int groupId;
		/// <summary>
		/// This list and heroBattleDataList both hold ZALSALIO_Stastics_ActorBattleData and share
		/// one wire format; only their position in the stream tells them apart.
		/// </summary>
		private List<ZALSALIO_Stastics_ActorBattleData> actorBattleDataList;
		private List<ZALSALIO_Stastics_ActorBattleData> heroBattleDataList;
		private List<ZALSALIO_Stastics_ResourceBattleData> resDataList;

		public ZALSALIO_Stastics_TeamDataItem() {
			groupId = 0;
			actorBattleDataList = new List<ZALSALIO_Stastics_ActorBattleData>();
			heroBattleDataList = new List<ZALSALIO_Stastics_ActorBattleData>();
			resDataList = new List<ZALSALIO_Stastics_ResourceBattleData>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getGroupId() { return groupId; }
		public void setGroupId(int _groupId) { groupId = _groupId; }
		public List<ZALSALIO_Stastics_ActorBattleData> getActorBattleDataList() { return actorBattleDataList; }
		public void setActorBattleDataList(List<ZALSALIO_Stastics_ActorBattleData> _actorBattleDataList) { actorBattleDataList = _actorBattleDataList; }
		public void addActorBattleDataList(ZALSALIO_Stastics_ActorBattleData _actorBattleDataList) { actorBattleDataList.Add(_actorBattleDataList); }
		public List<ZALSALIO_Stastics_ActorBattleData> getHeroBattleDataList() { return heroBattleDataList; }
		public void setHeroBattleDataList(List<ZALSALIO_Stastics_ActorBattleData> _heroBattleDataList) { heroBattleDataList = _heroBattleDataList; }
		public void addHeroBattleDataList(ZALSALIO_Stastics_ActorBattleData _heroBattleDataList) { heroBattleDataList.Add(_heroBattleDataList); }
		public List<ZALSALIO_Stastics_ResourceBattleData> getResDataList() { return resDataList; }
		public void setResDataList(List<ZALSALIO_Stastics_ResourceBattleData> _resDataList) { resDataList = _resDataList; }
		public void addResDataList(ZALSALIO_Stastics_ResourceBattleData _resDataList) { resDataList.Add(_resDataList); }

		/// <summary>
		/// Adds 4 for groupId, then for each list 2 for the count, plus 4 for the length and the
		/// body of every item. One actor with three values (26 bytes) and one resource with two
		/// values (14 bytes), with no heroes, give 4 + 2 + 30 + 2 + 2 + 18 = 58.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 2;
			for(int i = 0; i < actorBattleDataList.Count; ++i) {
				len += 4;
				len += actorBattleDataList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < heroBattleDataList.Count; ++i) {
				len += 4;
				len += heroBattleDataList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < resDataList.Count; ++i) {
				len += 4;
				len += resDataList[i].GetBufSize();
			}
			return len;
		}

		/// <summary>
		/// This is the GetBufSize sum plus two, which is 60 for the example above.
		/// </summary>
		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 2;
			for(int i = 0; i < actorBattleDataList.Count; ++i) {
				len += 4;
				len += actorBattleDataList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < heroBattleDataList.Count; ++i) {
				len += 4;
				len += heroBattleDataList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < resDataList.Count; ++i) {
				len += 4;
				len += resDataList[i].GetBufSize();
			}
			return len;
		}

		/// <summary>
		/// The lists are read in a fixed order of actors, heroes, then resources. That order must
		/// match PutUnzipBuf, because only the order separates the two lists of the same item type.
		/// </summary>
		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			groupId = _buf.getInt();
			short actorBattleDataListArrLen = _buf.getShort();
			for(int i = 0; i < actorBattleDataListArrLen; ++i) {
				ZALSALIO_Stastics_ActorBattleData tmp_actorBattleDataList = new ZALSALIO_Stastics_ActorBattleData();
				// Each item's length is read before its body. The position reset afterwards lands
				// the next read right after the item, even if the item's reader consumed fewer
				// bytes.
				int tmp_actorBattleDataList_size = _buf.getInt();
				int where_actorBattleDataList = _buf.getCurPos();
				tmp_actorBattleDataList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_actorBattleDataList + tmp_actorBattleDataList_size);
				actorBattleDataList.Add(tmp_actorBattleDataList);
			}
			short heroBattleDataListArrLen = _buf.getShort();
			for(int i = 0; i < heroBattleDataListArrLen; ++i) {
				ZALSALIO_Stastics_ActorBattleData tmp_heroBattleDataList = new ZALSALIO_Stastics_ActorBattleData();
				int tmp_heroBattleDataList_size = _buf.getInt();
				int where_heroBattleDataList = _buf.getCurPos();
				tmp_heroBattleDataList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_heroBattleDataList + tmp_heroBattleDataList_size);
				heroBattleDataList.Add(tmp_heroBattleDataList);
			}
			// This count starts only after the last hero item, so every earlier item must be fully
			// skipped first.
			short resDataListArrLen = _buf.getShort();
			for(int i = 0; i < resDataListArrLen; ++i) {
				ZALSALIO_Stastics_ResourceBattleData tmp_resDataList = new ZALSALIO_Stastics_ResourceBattleData();
				int tmp_resDataList_size = _buf.getInt();
				int where_resDataList = _buf.getCurPos();
				tmp_resDataList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_resDataList + tmp_resDataList_size);
				resDataList.Add(tmp_resDataList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(groupId);
			_buf.putShort((short)actorBattleDataList.Count);
			for(int i = 0; i < actorBattleDataList.Count; ++i) {
				// The length prefix is the item's GetBufSize, and ReadUnzipBuf relies on it to
				// find the next item, so it must equal what the item's PutUnzipBuf writes.
				_buf.putInt(actorBattleDataList[i].GetBufSize());
				actorBattleDataList[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)heroBattleDataList.Count);
			for(int i = 0; i < heroBattleDataList.Count; ++i) {
				_buf.putInt(heroBattleDataList[i].GetBufSize());
				heroBattleDataList[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)resDataList.Count);
			for(int i = 0; i < resDataList.Count; ++i) {
				_buf.putInt(resDataList[i].GetBufSize());
				resDataList[i].PutUnzipBuf(_buf);
			}
		}

		/// <summary>
		/// Allocates GetBufSize() + 2 bytes and writes two zero bytes from getMainOrder and
		/// getSubOrder before the body.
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
		/// Writes nothing when the buffer is null.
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
		/// Expects a body-only array starting at groupId, as makePackage returns.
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
