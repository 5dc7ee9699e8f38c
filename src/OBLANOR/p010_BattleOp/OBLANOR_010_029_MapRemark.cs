using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 联盟地图标记请求
	// 客户端内部序列号 参看010_12
	// posX
	// posZ
	// 0:防御 1:攻击 2:行军
	public class OBLANOR_010_029_MapRemark:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*posX */
		private int    posX; 
		/*posZ */
		private int    posZ; 
		/*0:防御 1:攻击 2:行军*/
		private int    remarkType; 
		///////////////////////////////////
		public OBLANOR_010_029_MapRemark(){
			// remarkType defaults to 0, which the field comment maps to the first listed type. A
			// mark sent unset is therefore still a valid type.
			clientOpSerialize = 0;
			posX = 0;
			posZ = 0;
			remarkType = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 29
		public byte getSubOrder(){
			return 29;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [int] - 取得 - posX
		public int getPosX(){
			return posX;
		}
		// [int] - 设置 - posX
		public void setPosX(int _posX){
			posX = _posX;
		}
		// [int] - 取得 - posZ
		public int getPosZ(){
			return posZ;
		}
		// [int] - 设置 - posZ
		public void setPosZ(int _posZ){
			posZ = _posZ;
		}
		// [int] - 取得 - 0:防御 1:攻击 2:行军
		public int getRemarkType(){
			return remarkType;
		}
		// [int] - 设置 - 0:防御 1:攻击 2:行军
		public void setRemarkType(int _remarkType){
			remarkType = _remarkType;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// 8 + 4 + 4 + 4 = 20 bytes. It must change whenever a field is added.
			int size = 8  // long clientOpSerialize
					+ 4  // int posX
					+ 4  // int posZ
					+ 4  // int remarkType
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 20 + 2 header bytes = 22.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			clientOpSerialize = _buf.getLong();	// double ? 
			// The reader takes posX, posZ and remarkType, in that order, after the 8-byte serial.
			posX = _buf.getInt();
			posZ = _buf.getInt();
			remarkType = _buf.getInt();
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			_buf.putInt(posX);
			_buf.putInt(posZ);
			// remarkType is written as-is. The 0–2 range in the field comment is not checked here.
			_buf.putInt(remarkType);
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/29 must match getMainOrder and getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 29);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer is skipped silently.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 29);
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
			// Expects the 20-byte body without its header.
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
