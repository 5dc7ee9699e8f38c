using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求退出战场请求（客户端向游戏服务器发该协议，通过游戏服转发给组队服）
	// 客户端内部序列号 参看010_12
	public class OBLANOR_010_027_ReqLeaveRoom:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		///////////////////////////////////
		public OBLANOR_010_027_ReqLeaveRoom(){
			// Only the serial is carried. It stays zero until it is set.
			clientOpSerialize = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 27
		public byte getSubOrder(){
			return 27;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// A single long gives an 8-byte body, the smallest in this group.
			int size = 8  // long clientOpSerialize
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 8 + 2 header bytes = 10.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// The body is just the serial, so the read has no ordering concern beyond this single
			// field.
			clientOpSerialize = _buf.getLong();	// double ? 
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/27 must match getMainOrder and getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 27);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing and raises no error.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 27);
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
			// Expects the 8-byte body without its header.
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
