/*
 * Defines two room-update messages in module 8 that turn their fields into a fixed-length byte
 * body and back. Each message writes its fields with PutUnzipBuf and reads them with ReadUnzipBuf
 * in the same order, so those two methods must change together. makeFullPackage puts the main and
 * sub order bytes (8, then 41 or 42) in front of the body. makePackage and readPackage handle the
 * body alone, without those two bytes.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p008_CustomGameOpt
{
    /// <summary>
    /// 客户端机器人相关设定已改变
    /// 当玩家修改机器人相关设定时，会向客户端发送房间中机器人相关设定已改变的消息
    /// </summary>
    public class ZALSALIO_008_041_OnRobotSettingChanged : _IALProtocolStructure{
		public ZALSALIO_008_041_OnRobotSettingChanged(){
			slotId = 0;
			race = 0;
			level = 0;
			isRandomRace = false;
		}
		
		public byte getMainOrder(){return 8;}
		public byte getSubOrder(){return 41;}
		
		//位置id
		public int getSlotId(){return slotId;}
		public void setSlotId(int _slotId){slotId=_slotId;}
		//种族Id
		public long getRace(){return race;}
		public void setRace(long _race){race=_race;}
		//AI难度等级
		public int getLevel(){return level;}
		public void setLevel(int _level){level=_level;}
		//是否是随机种族（随机种族时为true，其他情况为false）
		public bool getIsRandomRace(){return isRandomRace;}
		public void setIsRandomRace(bool _isRandomRace){isRandomRace=_isRandomRace;}
		
		public int GetBufSize(){
			// Sum of the field widths as PutUnzipBuf writes them: slotId int 4 + race long 8 +
			// level int 4 + isRandomRace 1 byte = 17. A field that is added or retyped must be
			// counted here as well.
			int size=17;
			return size;
		}
		
		public int GetFullPackBufSize(){
			// The 17-byte body plus the two order bytes that makeFullPackage writes ahead of it.
			int size=19;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			slotId = _buf.getInt();
			race = _buf.getLong();
			level = _buf.getInt();
			// Any nonzero byte reads as true, which matches the 1 or 0 that PutUnzipBuf writes.
			isRandomRace = (_buf.get()!=0);
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putInt(slotId);
			_buf.putLong(race);
			_buf.putInt(level);
			_buf.put(isRandomRace?(byte)1:(byte)0);
		}
		
		public byte[] makeFullPackage(){
			// The extra 2 makes room for the order bytes ahead of the body, so this equals
			// GetFullPackBufSize.
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)8);
			buf.put((byte)41);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			// A null target buffer is skipped silently and nothing is written.
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)8);
			_recBuf.put((byte)41);
			PutUnzipBuf(_recBuf);
		}
		
		public byte[] makePackage(){
			int bufSize=GetBufSize();
			ALProtocolBuf buf=ALProtocolBuf.allocate(bufSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		/// <summary>
		/// Expects the body only, starting at slotId. A byte array from makeFullPackage still holds
		/// the two order bytes in front, so they must be removed before it is passed here.
		/// </summary>
		public void readPackage(byte[] _buf){
			ALProtocolBuf buf=new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
		
		//位置id
		private int slotId; 
		//种族Id
		private long race; 
		//AI难度等级
		private int level; 
		//是否是随机种族（随机种族时为true，其他情况为false）
		private bool isRandomRace; 
	}
	
	/// <summary>
	/// 房间成员在线状态已改变
	/// </summary>
	public class ZALSALIO_008_042_OnMemberOnlineStateChanged : _IALProtocolStructure{
		public ZALSALIO_008_042_OnMemberOnlineStateChanged(){
			uid = 0;
			isOnline = false;
		}
		
		public byte getMainOrder(){return 8;}
		public byte getSubOrder(){return 42;}
		
		//玩家uid
		public long getUid(){return uid;}
		public void setUid(long _uid){uid=_uid;}
		//是否在线
		public bool getIsOnline(){return isOnline;}
		public void setIsOnline(bool _isOnline){isOnline=_isOnline;}
		
		public int GetBufSize(){
			// uid long 8 + isOnline 1 byte = 9. The full package adds 2 for the order bytes, which
			// gives 11.
			int size=9;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=11;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			uid = _buf.getLong();
			isOnline = (_buf.get()!=0);
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putLong(uid);
			_buf.put(isOnline?(byte)1:(byte)0);
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)8);
			buf.put((byte)42);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)8);
			_recBuf.put((byte)42);
			PutUnzipBuf(_recBuf);
		}
		
		public byte[] makePackage(){
			int bufSize=GetBufSize();
			ALProtocolBuf buf=ALProtocolBuf.allocate(bufSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void readPackage(byte[] _buf){
			ALProtocolBuf buf=new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
		
		//玩家uid
		private long uid; 
		//是否在线
		private bool isOnline; 
	}
}
