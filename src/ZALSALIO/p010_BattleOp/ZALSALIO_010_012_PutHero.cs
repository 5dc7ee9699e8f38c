/*
 * Holds one battle operation that places a hero actor at an X, Y position, and converts it to and
 * from a fixed binary body. The make methods write that body, with or without two leading order
 * bytes (main 10, sub 12); the read methods read only the body.
 */
namespace ZALSALIO.p010_BattleOp {
	public class ZALSALIO_010_012_PutHero : ALBasicProtocolPack._IALProtocolStructure {
		private int groupId;
		private long opBattleTickTime;
		private long heroActorId;
		private int putX;
		private int putY;

		public ZALSALIO_010_012_PutHero() {
			groupId = 0;
			opBattleTickTime = 0;
			heroActorId = 0;
			putX = 0;
			putY = 0;
		}

		/// returns sequence [1] 战斗主序号
		public byte getMainOrder() {
			return (byte)10;
		}

		/// returns sequence [1] 战斗子序号
		public byte getSubOrder() {
			return (byte)12;
		}

		public int getGroupId() {
			return groupId;
		}

		public void setGroupId(int _groupId) {
			groupId = _groupId;
		}

		public long getOpBattleTickTime() {
			return opBattleTickTime;
		}

		public void setOpBattleTickTime(long _opBattleTickTime) {
			opBattleTickTime = _opBattleTickTime;
		}

		public long getHeroActorId() {
			return heroActorId;
		}

		public void setHeroActorId(long _heroActorId) {
			heroActorId = _heroActorId;
		}

		public int getPutX() {
			return putX;
		}

		public void setPutX(int _putX) {
			putX = _putX;
		}

		public int getPutY() {
			return putY;
		}

		public void setPutY(int _putY) {
			putY = _putY;
		}


		public int GetBufSize() {
			// 28 bytes is 4 (groupId) + 8 (opBattleTickTime) + 8 (heroActorId) + 4 (putX) + 4
			// (putY).
			int iSize = 28; //PutHero
			return iSize;
		}

		//返回打包后的总字节量（数据加主、子序号）
		public int GetFullPackBufSize() {
			// 30 is the 28-byte body plus one byte each for the main and sub order.
			int iSize = 30;
			return iSize;
		}


		//解打包
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
			// The read order must match PutUnzipBuf exactly, since a swap on either side shifts
			// every later field.
			groupId = _buf.getInt();
			opBattleTickTime = _buf.getLong();
			heroActorId = _buf.getLong();
			putX = _buf.getInt();
			putY = _buf.getInt();
		}

		//这里就是在打包了，打成原始无包头二进制流
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf) {
			_buf.putInt(groupId);
			_buf.putLong(opBattleTickTime);
			_buf.putLong(heroActorId);
			_buf.putInt(putX);
			_buf.putInt(putY);
		}	

		//============================以下用于制作包========================================
		public byte[] makeFullPackage() {
			// 28 + 2 gives 30, matching GetFullPackBufSize.
			int iSize = GetBufSize() + (1 + 1);
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iSize);

			_buf.put(getMainOrder());
			_buf.put(getSubOrder());
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}

		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf) {
			// A null buffer makes this a no-op, so nothing is written.
			if (_recBuf == null)
				return;

			_recBuf.put(getMainOrder());
			_recBuf.put(getSubOrder());
			PutUnzipBuf(_recBuf);
		}

		public byte[] makePackage() {
			// No order bytes are added here, so the result is the body alone.
			int iSize = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(iSize);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}
		//读取消息
		public void readPackage(byte[] _buf) {
			// The bytes must start at the body, since the order bytes are not skipped before
			// groupId is read.
			ALBasicProtocolPack.ALProtocolBuf _abuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(_abuf);
		}
		//读取消息，根据传入的二进制缓冲流
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf) {
			ReadUnzipBuf(_buf);
		}
	}

}
