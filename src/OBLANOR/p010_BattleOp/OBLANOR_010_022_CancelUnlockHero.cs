using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求取消解锁英雄
	// 客户端内部序列号 参看010_12
	// 英雄actor id
	public class OBLANOR_010_022_CancelUnlockHero:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*英雄actor id*/
		private long    heroActorId; 
		///////////////////////////////////
		public OBLANOR_010_022_CancelUnlockHero(){
			// Both ids default to zero until they are set.
			clientOpSerialize = 0;
			heroActorId = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 22
		public byte getSubOrder(){
			return 22;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [longlong] - 取得 - 英雄actor id
		public long getHeroActorId(){
			return heroActorId;
		}
		// [longlong] - 设置 - 英雄actor id
		public void setHeroActorId(long _heroActorId){
			heroActorId = _heroActorId;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// Two longs: 8 + 8 = 16 bytes.
			int size = 8  // long clientOpSerialize
					+ 8  // long heroActorId
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 16 + 2 header bytes = 18.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// Serial first, then heroActorId, matching PutUnzipBuf.
			clientOpSerialize = _buf.getLong();	// double ? 
			heroActorId = _buf.getLong();	// double ? 
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			_buf.putLong(heroActorId);	// double ? 
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/22. The layout is the same as 010_020, so the sub order alone decides the
			// meaning.
			_buf.put((byte) 10);
			_buf.put((byte) 22);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 22);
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
			// Reads a headerless 16-byte body.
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
