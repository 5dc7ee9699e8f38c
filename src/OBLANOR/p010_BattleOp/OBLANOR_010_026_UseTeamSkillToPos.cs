using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求使用team目标类技能的指令包
	// 客户端内部序列号 参看010_12
	// 激活的技能数组下标
	// 坐标x 方格坐标 96进制
	// 坐标y 方格坐标 96进制
	public class OBLANOR_010_026_UseTeamSkillToPos:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*激活的技能数组下标*/
		private long    skillId; 
		/*坐标x 方格坐标 96进制*/
		private int x; 
		/*坐标y 方格坐标 96进制*/
		private int y; 
		///////////////////////////////////
		public OBLANOR_010_026_UseTeamSkillToPos(){
			// Zero defaults. The skill index and the coordinates must be set before sending.
			clientOpSerialize = 0;
			skillId = 0;
			x = 0;
			y = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 26
		public byte getSubOrder(){
			return 26;
		}
		// [longlong] - 取得 - 客户端内部序列号 参看010_12
		public long getClientOpSerialize(){
			return clientOpSerialize;
		}
		// [longlong] - 设置 - 客户端内部序列号 参看010_12
		public void setClientOpSerialize(long _clientOpSerialize){
			clientOpSerialize = _clientOpSerialize;
		}
		// [longlong] - 取得 - 激活的技能数组下标
		public long getSkillId(){
			return skillId;
		}
		// [longlong] - 设置 - 激活的技能数组下标
		public void setSkillId(long _skillId){
			skillId = _skillId;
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
			// 8 + 8 + 4 + 4 = 24 bytes. It must track the fields written below.
			int size = 8  // long clientOpSerialize
					+ 8  // long skillId
					+ 4  // int x
					+ 4  // int y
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
			// Order is serial, skillId, x, then y, mirroring PutUnzipBuf.
			clientOpSerialize = _buf.getLong();	// double ? 
			skillId = _buf.getLong();	// double ? 
			x = _buf.getInt();
			y = _buf.getInt();
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			_buf.putLong(skillId);	// double ? 
			// The coordinates are 4-byte ints, unlike the 8-byte skillId before them.
			_buf.putInt(x);
			_buf.putInt(y);
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/26 must match getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 26);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer writes nothing.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 26);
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
