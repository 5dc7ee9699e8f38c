/*
 * Serializes a lineup: raceId, cityLvl, then two lists of Common_ActorInfo written one after the
 * other, actorList first and heroActorList second. Each list is a 2-byte count followed by its
 * items, and each item sits behind a 4-byte length from that item's GetBufSize. ReadUnzipBuf
 * decodes the lists in the same order and uses each length to jump to the next item.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// A lineup: race, city level, and the actors and heroes in it.
	/// </summary>
	public class Common_Lineup : _IALProtocolStructure {
		private long raceId;
		private int cityLvl;
		private List<Common_ActorInfo> actorList;
		private List<Common_ActorInfo> heroActorList;

		public Common_Lineup() {
			raceId = 0;
			cityLvl = 0;
			// Both lists start empty, so a new lineup writes two zero counts and is 16 bytes long.
			actorList = new List<Common_ActorInfo>();
			heroActorList = new List<Common_ActorInfo>();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public long getRaceId() { return raceId; }
		public void setRaceId(long _raceId) { raceId = _raceId; }
		public int getCityLvl() { return cityLvl; }
		public void setCityLvl(int _cityLvl) { cityLvl = _cityLvl; }
		public List<Common_ActorInfo> getActorList() { return actorList; }
		public void setActorList(List<Common_ActorInfo> _actorList) { actorList = _actorList; }
		public void addActorList(Common_ActorInfo _actorList) { actorList.Add(_actorList); }
		public List<Common_ActorInfo> getHeroActorList() { return heroActorList; }
		public void setHeroActorList(List<Common_ActorInfo> _heroActorList) { heroActorList = _heroActorList; }
		public void addHeroActorList(Common_ActorInfo _heroActorList) { heroActorList.Add(_heroActorList); }

		public int GetBufSize() {
			// The fixed part is 16 bytes: raceId 8, cityLvl 4 and two 2-byte counts; each item
			// adds 4 plus its own size, so two 40-byte actors and one 50-byte hero give 16 + 88 +
			// 54 = 158.
			int len = 0;
			len += 8;
			len += 4;
			len += 2;
			for(int i = 0; i < actorList.Count; ++i) {
				len += 4;
				len += actorList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < heroActorList.Count; ++i) {
				len += 4;
				len += heroActorList[i].GetBufSize();
			}
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 8;
			len += 4;
			len += 2;
			for(int i = 0; i < actorList.Count; ++i) {
				len += 4;
				len += actorList[i].GetBufSize();
			}
			len += 2;
			for(int i = 0; i < heroActorList.Count; ++i) {
				len += 4;
				len += heroActorList[i].GetBufSize();
			}
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			raceId = _buf.getLong();
			cityLvl = _buf.getInt();
			short actorListArrLen = _buf.getShort();
			for(int i = 0; i < actorListArrLen; ++i) {
				Common_ActorInfo tmp_actorList = new Common_ActorInfo();
				int tmp_actorList_size = _buf.getInt();
				int where_actorList = _buf.getCurPos();
				tmp_actorList.ReadUnzipBuf(_buf);
				// Moving to where the length says the item ends keeps the next item aligned even
				// when the item reader consumed a different number of bytes.
				_buf.setPosition(where_actorList + tmp_actorList_size);
				// Items are appended, so reading into a lineup that already has actors keeps the
				// old ones in front of the new ones.
				actorList.Add(tmp_actorList);
			}
			// The hero count is read only after every actor item, so the writer must emit the two
			// lists in this same order.
			short heroActorListArrLen = _buf.getShort();
			for(int i = 0; i < heroActorListArrLen; ++i) {
				Common_ActorInfo tmp_heroActorList = new Common_ActorInfo();
				int tmp_heroActorList_size = _buf.getInt();
				int where_heroActorList = _buf.getCurPos();
				tmp_heroActorList.ReadUnzipBuf(_buf);
				_buf.setPosition(where_heroActorList + tmp_heroActorList_size);
				heroActorList.Add(tmp_heroActorList);
			}
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putLong(raceId);
			_buf.putInt(cityLvl);
			// Counts are written as shorts, so each list reads back as written only with at most
			// 32767 items.
			_buf.putShort((short)actorList.Count);
			for(int i = 0; i < actorList.Count; ++i) {
				_buf.putInt(actorList[i].GetBufSize());
				actorList[i].PutUnzipBuf(_buf);
			}
			_buf.putShort((short)heroActorList.Count);
			for(int i = 0; i < heroActorList.Count; ++i) {
				_buf.putInt(heroActorList[i].GetBufSize());
				heroActorList[i].PutUnzipBuf(_buf);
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
