/*
 * Pairs a slot id with a has-player flag and a nested player, serialized as an int, a byte, then a
 * length-prefixed player body. ReadUnzipBuf relies on that prefix to reposition past the player. A
 * player body is always written and read, even when the flag is false.
 */
using ALBasicProtocolPack;

namespace Common {
	/// <summary>
	/// One slot of a custom room and the player in it.
	/// </summary>
	public class ZALSALIO_CustomRoomSlot : _IALProtocolStructure {
		private int slotId;
		private bool hasPlayer;
		/// <summary>
		/// This is non-null after construction and after every read. When hasPlayer is false it
		/// still holds a default player that gets serialized.
		/// </summary>
		private ZALSALIO_CustomRoomPlayer player;

		public ZALSALIO_CustomRoomSlot() {
			slotId = 0;
			hasPlayer = false;
			player = new ZALSALIO_CustomRoomPlayer();
		}

		public byte getMainOrder() { return 0; }
		public byte getSubOrder() { return 0; }
		public int getSlotId() { return slotId; }
		public void setSlotId(int _slotId) { slotId = _slotId; }
		public bool getHasPlayer() { return hasPlayer; }
		public void setHasPlayer(bool _hasPlayer) { hasPlayer = _hasPlayer; }
		public ZALSALIO_CustomRoomPlayer getPlayer() { return player; }
		public void setPlayer(ZALSALIO_CustomRoomPlayer _player) { player = _player; }

		/// <summary>
		/// There are 9 fixed bytes (slotId 4, hasPlayer 1, player length 4) plus the player's own
		/// body size.
		/// </summary>
		public int GetBufSize() {
			int len = 0;
			len += 4;
			len += 1;
			len += 4;
			len += player.GetBufSize();
			return len;
		}

		public int GetFullPackBufSize() {
			int len = 2;	// cmd
			len += 4;
			len += 1;
			len += 4;
			len += player.GetBufSize();
			return len;
		}

		public void ReadUnzipBuf(ALProtocolBuf _buf) {
			slotId = _buf.getInt();
			hasPlayer = _buf.get() != 0;
			// The prefix lets the cursor skip exactly the player's bytes, even if
			// ZALSALIO_CustomRoomPlayer.ReadUnzipBuf consumes a different amount.
			int player_size = _buf.getInt();
			int where_player = _buf.getCurPos();
			player = new ZALSALIO_CustomRoomPlayer();
			player.ReadUnzipBuf(_buf);
			_buf.setPosition(where_player + player_size);
		}

		public void PutUnzipBuf(ALProtocolBuf _buf) {
			_buf.putInt(slotId);
			_buf.put(hasPlayer ? (byte)1 : (byte)0);
			// The size is computed before the write, so the prefix describes exactly the bytes
			// PutUnzipBuf emits next.
			_buf.putInt(player.GetBufSize());
			player.PutUnzipBuf(_buf);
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
