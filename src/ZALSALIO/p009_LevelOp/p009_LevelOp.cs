/*
 * Defines four level-related messages in module 9, all built on one pattern: PutUnzipBuf writes
 * the fields into a body, ReadUnzipBuf reads them back in the same order, and makeFullPackage adds
 * the main and sub order bytes in front. Three of the messages have fixed body sizes. The level-id
 * list message writes a short count followed by one long per id, so its size grows with the list.
 * makePackage and readPackage deal with the body only.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace ZALSALIO.p009_LevelOp
{
    /// <summary>
    /// 服务器返回PVE关卡列表
    /// 当客户端向服务器请求获取当前玩家所拥有的PVE关卡列表时，服务器会进行检索，并返回相应拥有的PVE关卡列表
    /// </summary>
    public class ZALSALIO_009_001_RetPVELevelList : _IALProtocolStructure{
		public ZALSALIO_009_001_RetPVELevelList(){
			// Starts empty so that addLevelIds and ReadUnzipBuf can append without a null check.
			// getLevelIds returns this same list object, so changes made through it change what
			// later gets written.
			levelIds = new List<long>();
		}
		
		public byte getMainOrder(){return 9;}
		public byte getSubOrder(){return 1;}
		
		public List<long> getLevelIds(){return levelIds;}
		public void addLevelIds(long _levelIds){levelIds.Add(_levelIds);}
		
		public int GetBufSize(){
			int size=0;
			// Two bytes for the short count plus 8 per id. For 3 ids that is 2 + 24 = 26.
			size+=2+levelIds.Count*8;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=2;
			// Starts at 2 for the order bytes, so 3 ids give 2 + 2 + 24 = 28, the same size
			// makeFullPackage allocates.
			size+=2+levelIds.Count*8;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			// Adds to whatever levelIds already holds rather than replacing it, so reading into an
			// object that already has ids keeps the old ones in front of the new ones. A zero or
			// negative count reads no ids.
			short levelIds_count=_buf.getShort();
			for(int i=0;i<levelIds_count;i++){
				long _levelIds=0;
				_levelIds = _buf.getLong();
				levelIds.Add(_levelIds);
			}
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			// The count is sent as a short, so the list must stay at or below 32767 ids for
			// ReadUnzipBuf to get the same count back.
			_buf.putShort((short)levelIds.Count);
			for(int i=0;i<levelIds.Count;i++){
				_buf.putLong(levelIds[i]);
			}
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)9);
			buf.put((byte)1);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		/// <summary>
		/// A null buffer is skipped and nothing is written.
		/// </summary>
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)9);
			_recBuf.put((byte)1);
			PutUnzipBuf(_recBuf);
		}
		
		public byte[] makePackage(){
			int bufSize=GetBufSize();
			ALProtocolBuf buf=ALProtocolBuf.allocate(bufSize);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		/// <summary>
		/// Takes a body without the order bytes, in the form makePackage produces.
		/// </summary>
		public void readPackage(byte[] _buf){
			ALProtocolBuf buf=new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
		
		private List<long> levelIds; 
	}
	
	/// <summary>
	/// 服务器返回进入PVE关卡结果
	/// 当客户端请求进入指定ID的PVE关卡时，服务器会进行验证，并返回进入和执行结果
	/// </summary>
	public class ZALSALIO_009_002_RetEnterPVELevel : _IALProtocolStructure{
		public ZALSALIO_009_002_RetEnterPVELevel(){
			errorCode = 0;
			levelId = 0;
		}
		
		public byte getMainOrder(){return 9;}
		public byte getSubOrder(){return 2;}
		
		//返回错误码
		public int getErrorCode(){return errorCode;}
		public void setErrorCode(int _errorCode){errorCode=_errorCode;}
		//返回对应的关卡Id
		public long getLevelId(){return levelId;}
		public void setLevelId(long _levelId){levelId=_levelId;}
		
		public int GetBufSize(){
			// errorCode int 4 + levelId long 8 = 12. The full form adds the two order bytes, for
			// 14.
			int size=12;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=14;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			// Fields are read in the order PutUnzipBuf writes them, error code first. Swapping the
			// order on only one side misreads both values.
			errorCode = _buf.getInt();
			levelId = _buf.getLong();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putInt(errorCode);
			_buf.putLong(levelId);
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)9);
			buf.put((byte)2);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)9);
			_recBuf.put((byte)2);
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
		
		//返回错误码
		private int errorCode; 
		//返回对应的关卡Id
		private long levelId; 
	}
	
	/// <summary>
	/// 服务器返回提交战斗结果
	/// 当客户端向服务器提交战斗执行结果时，服务器返回提交结果
	/// </summary>
	public class ZALSALIO_009_003_RetCommitPVEBattle : _IALProtocolStructure{
		public ZALSALIO_009_003_RetCommitPVEBattle(){
			errorCode = 0;
		}
		
		public byte getMainOrder(){return 9;}
		public byte getSubOrder(){return 3;}
		
		//提交错误码
		public int getErrorCode(){return errorCode;}
		public void setErrorCode(int _errorCode){errorCode=_errorCode;}
		
		public int GetBufSize(){
			// Only the int error code, 4 bytes; 6 with the order bytes.
			int size=4;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=6;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			errorCode = _buf.getInt();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putInt(errorCode);
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)9);
			buf.put((byte)3);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)9);
			_recBuf.put((byte)3);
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
		
		//提交错误码
		private int errorCode; 
	}
	
	/// <summary>
	/// PVE关卡有更新
	/// 服务器会在PVE关卡有更新时向客户端推送消息
	/// </summary>
	public class ZALSALIO_009_010_OnUpdatePVELevel : _IALProtocolStructure{
		public ZALSALIO_009_010_OnUpdatePVELevel(){
			levelId = 0;
		}
		
		public byte getMainOrder(){return 9;}
		public byte getSubOrder(){return 10;}
		
		//关卡ID
		public long getLevelId(){return levelId;}
		public void setLevelId(long _levelId){levelId=_levelId;}
		
		public int GetBufSize(){
			// One long level id, 8 bytes; 10 with the order bytes.
			int size=8;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=10;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			levelId = _buf.getLong();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putLong(levelId);
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)9);
			buf.put((byte)10);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)9);
			_recBuf.put((byte)10);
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
		
		//关卡ID
		private long levelId; 
	}
}
