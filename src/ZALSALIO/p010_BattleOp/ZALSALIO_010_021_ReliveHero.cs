/*
 * Holds one server-to-client message carrying a group id, a battle tick time and a hero actor id,
 * and converts it to and from bytes. Every write and read follows the same field order: int
 * groupId, then long opBattleTickTime, then long heroActorId. That makes a fixed 20-byte body. The
 * full-package forms put a main-order byte 10 and a sub-order byte 21 in front of that body.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp{//namespace_start


// -------------服务端到客户端包 -----------
// 英雄复活
public class  ZALSALIO_010_021_ReliveHero: ALBasicProtocolPack._IALProtocolStructure {

        // 组队id
        private int groupId;
        // 出于战斗时间
        private long opBattleTickTime;
        // 英雄actorID(由原来角色单位的id获取)
        private long heroActorId;
	/// <summary>
	/// Every field starts at zero, so a message sent without calling the setters carries zeros.
	/// </summary>
	public ZALSALIO_010_021_ReliveHero(){
            // 组队id
            groupId = 0;
            // 出于战斗时间
            opBattleTickTime = 0L;
            // 英雄actorID(由原来角色单位的id获取)
            heroActorId = 0L;
	}



		
	//协议ID：(WCGCombatProto) 
	public byte getMainOrder(){
	  return 10;
	}

    //协议ID：(ZALSALIO_010_021_ReliveHero) 
	public byte getSubOrder(){
	  return 21;
	}

        // 组队id
        public int getGroupId() {
            return groupId;
        }

        // 组队id
        public void setGroupId(int _groupId) {
            groupId = _groupId;
        }

        // 出于战斗时间
        public long getOpBattleTickTime() {
            return opBattleTickTime;
        }

        // 出于战斗时间
        public void setOpBattleTickTime(long _opBattleTickTime) {
            opBattleTickTime = _opBattleTickTime;
        }

        // 英雄actorID(由原来角色单位的id获取)
        public long getHeroActorId() {
            return heroActorId;
        }

        // 英雄actorID(由原来角色单位的id获取)
        public void setHeroActorId(long _heroActorId) {
            heroActorId = _heroActorId;
        }
		
     //buffer长度(8->long)
	public int GetBufSize(){
		// The body size never varies: 4 bytes for the int plus 8 for each long gives 4 + 8 + 8 =
		// 20.
		int nLen = 0;
		nLen += 4;// groupId
		nLen += 8;// opBattleTickTime
		nLen += 8;// heroActorId
		return nLen;
	}
		
	public int GetFullPackBufSize(){
		int nLen = 0;
		// The extra 2 bytes are the one-byte main and sub order header, giving 22.
		nLen += GetBufSize() + 2;
		return nLen;
	}
	
	// ---------------------------------------------
	public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
	// groupId
	    groupId = _buf.getInt();
	// opBattleTickTime
	    opBattleTickTime = _buf.getLong();
	// heroActorId
	    heroActorId = _buf.getLong();
	}
	
	// ---------------------------------------------
	public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
	// groupId
	   _buf.putInt(groupId);
	// opBattleTickTime
	   _buf.putLong(opBattleTickTime);
	// heroActorId
	   _buf.putLong(heroActorId);
	}
	
	public byte[] makeFullPackage(){
		// +2是因为需要额外存储主ID和子ID
		int nBufSize = GetBufSize() + 2;
		// The buffer is sized exactly to header plus body, so any new field must also be counted
		// in GetBufSize.
		ALProtocolBuf _buf = ALProtocolBuf.allocate( nBufSize  );
		// 写入包头信息
		_buf.put( this.getMainOrder()); // 主ID
		_buf.put( this.getSubOrder()); // 子ID
		// 写入数值
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}
	
	// 创建完整的package并填充到_recBuf之中
	public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){
		// A null target writes nothing and gives no error.
		if(_recBuf == null){
		   return;
		}
		
		// 写入包头信息
		_recBuf.put( this.getMainOrder()); // 主ID
		_recBuf.put( this.getSubOrder()); // 子ID
		
		// 写入数值
		PutUnzipBuf(_recBuf);
		
		return;
	}
	
	public byte[] makePackage(){
		// Makes body-only bytes (20) with no header, the layout that readPackage expects.
		int nBufSize = GetBufSize();
		ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nBufSize);
		PutUnzipBuf(_buf);
		return _buf.getBuf();
	}
	
	
	public void readPackage(byte[]  _buf){
	    // 转到压缩数据做处理
	    ALBasicProtocolPack.ALProtocolBuf _recbuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
	    ReadUnzipBuf(_recbuf);	
		return;
	}
	
	// ------读取压缩数据
	public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){
		// Reads from the buffer's current position, so any header must already have been consumed.
		ReadUnzipBuf( _buf);
	}
}

}//namespace_end
