using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 卡牌交换请求
	// 客户端内部序列号 参看010_12
	// 卡牌ID
	// 目标ID
	public class OBLANOR_010_028_ExchangeCard:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*卡牌ID*/
		private long    srcId; 
		/*目标ID*/
		private long    targetId; 
		///////////////////////////////////
		public OBLANOR_010_028_ExchangeCard(){
			// All ids start at zero until they are set.
			clientOpSerialize = 0;
			srcId = 0;
			targetId = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 28
		public byte getSubOrder(){
			return 28;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [longlong] - 取得 - 卡牌ID
		public long getSrcId(){
			return srcId;
		}
		// [longlong] - 设置 - 卡牌ID
		public void setSrcId(long _srcId){
			srcId = _srcId;
		}
		// [longlong] - 取得 - 目标ID
		public long getTargetId(){
			return targetId;
		}
		// [longlong] - 设置 - 目标ID
		public void setTargetId(long _targetId){
			targetId = _targetId;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// Three longs: 8 × 3 = 24 bytes.
			int size = 8  // long clientOpSerialize
					+ 8  // long srcId
					+ 8  // long targetId
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 24 + 2 = 26 with the header.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// Order is serial, srcId, targetId. Swapping the two ids on one side alone reverses
			// the exchange.
			clientOpSerialize = _buf.getLong();	// double ? 
			srcId = _buf.getLong();	// double ? 
			targetId = _buf.getLong();	// double ? 
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			// srcId must be written before targetId to keep the layout the reader expects.
			_buf.putLong(srcId);	// double ? 
			_buf.putLong(targetId);	// double ? 
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/28 must stay in step with getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 28);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 28);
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
			// Reads a headerless 24-byte body.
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
