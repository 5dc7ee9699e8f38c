using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求放置建筑
	// 客户端内部序列号 参看010_12
	// 建筑actor id这个协议发送，当前版本要发送，服务器有用处    2013.12.30
	public class OBLANOR_010_018_PutBuilding:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*建筑id(*/
		private long    buildingActorId; 
		/*待放置的 X 方格坐标（96 进制）*/
		private int putX; 
		/*待放置的 Y 方格坐标（96 进制）*/
		private int putY; 
		///////////////////////////////////
		public OBLANOR_010_018_PutBuilding(){
			// A fresh instance serialises as all-zero fields, so every value the server needs has
			// to be set before packing.
			clientOpSerialize = 0;
			buildingActorId = 0;
			putX = 0;
			putY = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 18
		public byte getSubOrder(){
			return 18;
		}
		// [longlong] - 取得 - 客户端内部序列号
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [longlong] - 取得 - 建筑id(
		public long getBuildingActorId(){
			return buildingActorId;
		}
		// [longlong] - 设置 - 建筑id(
		public void setBuildingActorId(long _buildingActorId){
			buildingActorId = _buildingActorId;
		}
		// [int] - 取得 - 待放置的 X 方格坐标（96 进制）
		public int getPutX(){
			return putX;
		}
		// [int] - 设置 - 待放置的 X 方格坐标（96 进制）
		public void setPutX(int _putX){
			putX = _putX;
		}
		// [int] - 取得 - 待放置的 Y 方格坐标（96 进制）
		public int getPutY(){
			return putY;
		}
		// [int] - 设置 - 待放置的 Y 方格坐标（96 进制）
		public void setPutY(int _putY){
			putY = _putY;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// Must equal the bytes PutUnzipBuf writes: 8 + 8 + 4 + 4 = 24. makeFullPackage and
			// makePackage size their buffers from this value.
			int size = 8  // long clientOpSerialize
					+ 8  // long buildingActorId
					+ 4  // int putX
					+ 4  // int putY
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// Adds the two header bytes (main order, sub order): 24 + 2 = 26.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// Reads in the same order PutUnzipBuf writes. Reordering either side alone shifts
			// every later field.
			clientOpSerialize = _buf.getLong();	// double ? 
			buildingActorId = _buf.getLong();	// double ? 
			putX = _buf.getInt();
			putY = _buf.getInt();
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// The wire order is serial, building actor id, X, then Y. The reader and the server
			// both depend on this order.
			_buf.putLong(clientOpSerialize);	// double ? 
			_buf.putLong(buildingActorId);	// double ? 
			_buf.putInt(putX);
			_buf.putInt(putY);
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// These header bytes must match getMainOrder and getSubOrder (10, 18).
			_buf.put((byte) 10);
			_buf.put((byte) 18);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing and raises no error.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 18);
			PutUnzipBuf(_recBuf);
		}
		// 组织[压缩前经过]协议数据体[不带协议头]
		public byte[] makePackage(){
			// The body only, 24 bytes with no header. The receiving side must already know the
			// message type.
			int len = GetBufSize();
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			PutUnzipBuf(_buf);
			return _buf.getBuf();
		}
		// 解析[压缩前经过]协议数据体[不带协议头]
		public void readPackage(byte[] _buf){	// 包装过  按说应该只被逻辑层调用一次
			// Expects the body only. Passing a full package would read the two header bytes as the
			// start of clientOpSerialize.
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
