using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求对坐标使用英雄技能的指令包
	// 客户端内部序列号 参看010_12
	// 英雄行为体actorId 这个可能主要用到与使用英雄技能的时候(选择English Actor)
	// 英雄技能sid 这个用到与使用释放卡牌的时候(选择卡)
	// 坐标x 方格坐标 96进制
	// 坐标y 方格坐标 96进制
	public class OBLANOR_010_030_UseHeroSkillToPos:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*英雄行为体actorId 这个可能主要用到与使用英雄技能的时候(选择English Actor)*/
		private long    heroActorId; 
		/*英雄技能sid 这个用到与使用释放卡牌的时候(选择卡)*/
		private long    heroSid; 
		/*坐标x 方格坐标 96进制*/
		private int x; 
		/*坐标y 方格坐标 96进制*/
		private int y; 
		///////////////////////////////////
		public OBLANOR_010_030_UseHeroSkillToPos(){
			// Everything starts at zero, so both heroActorId and heroSid read as 0 when unset.
			clientOpSerialize = 0;
			heroActorId = 0;
			heroSid = 0;
			x = 0;
			y = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 30
		public byte getSubOrder(){
			return 30;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [longlong] - 取得 - 英雄行为体actorId 这个可能主要用到与使用英雄技能的时候(选择English Actor)
		public long getHeroActorId(){
			return heroActorId;
		}
		// [longlong] - 设置 - 英雄行为体actorId 这个可能主要用到与使用英雄技能的时候(选择English Actor)
		public void setHeroActorId(long _heroActorId){
			heroActorId = _heroActorId;
		}
		// [longlong] - 取得 - 英雄技能sid 这个用到与使用释放卡牌的时候(选择卡)
		public long getHeroSid(){
			return heroSid;
		}
		// [longlong] - 设置 - 英雄技能sid 这个用到与使用释放卡牌的时候(选择卡)
		public void setHeroSid(long _heroSid){
			heroSid = _heroSid;
		}
		// [int] - 取得 - 坐标x 方格坐标 96进制
		public int getX(){
			return x;
		}
		// [int] - 设置 - 坐标x 方格坐标 96进制
		public void setX(int _x){
			x = _x;
		}
		// [int] - 取得 - 坐标y 方格坐标 96进制
		public int getY(){
			return y;
		}
		// [int] - 设置 - 坐标y 方格坐标 96进制
		public void setY(int _y){
			y = _y;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// 8 + 8 + 8 + 4 + 4 = 36 bytes, the largest body in this group.
			int size = 8  // long clientOpSerialize
					+ 8  // long heroActorId
					+ 8  // long heroSid
					+ 4  // int x
					+ 4  // int y
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 36 + 2 header bytes = 38.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// Order is serial, heroActorId, heroSid, x, y. All three longs come before the two
			// ints.
			clientOpSerialize = _buf.getLong();	// double ? 
			heroActorId = _buf.getLong();	// double ? 
			heroSid = _buf.getLong();	// double ? 
			x = _buf.getInt();
			y = _buf.getInt();
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			_buf.putLong(heroActorId);	// double ? 
			// heroSid is sent even when only heroActorId is meaningful. The layout is fixed.
			_buf.putLong(heroSid);	// double ? 
			_buf.putInt(x);
			_buf.putInt(y);
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/30 must match getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 30);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 30);
			PutUnzipBuf(_recBuf);
		}
		// 组织[压缩前经过]协议数据体[不带协议头]
		public byte[] makePackage(){
			int len = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}
		// 解析[压缩前经过]协议数据体[不带协议头]
		public void readPackage(byte[] _buf){	// 包装过  按说应该只被逻辑层调用一次
			// Reads a headerless 36-byte body.
			ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		// 解析[压缩前经过]协议数据体[不带协议头]    ALProtocolBuf 类型参数
		// 20120712 BUFF 循环使用的问题 - 通过调用 clear的方式解决
		public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf){	// 包装过  按说应该只被逻辑层调用一次
			ReadUnzipBuf(_buf);
		}
	}
}
