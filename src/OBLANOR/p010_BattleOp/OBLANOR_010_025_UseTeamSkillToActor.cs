using UnityEngine;
using System.Net.Sockets;




namespace OBLANOR.p010_BattleOp{
	// 请求使用team目标类技能的指令包
	// 客户端内部序列号 参看010_12
	// 激活的技能数组下标
	// 技能目标actorId
	public class OBLANOR_010_025_UseTeamSkillToActor:ALBasicProtocolPack._IALProtocolStructure{
		/////////////////////////////////////
		/*客户端内部序列号 参看010_12*/
		private long    clientOpSerialize; 
		/*激活的技能数组下标*/
		private long    skillId; 
		/*技能目标actorId*/
		private long    targetActorId; 
		///////////////////////////////////
		public OBLANOR_010_025_UseTeamSkillToActor(){
			// All three longs start at zero until they are set.
			clientOpSerialize = 0;
			skillId = 0;
			targetActorId = 0;
		}
		// 返回 10
		public byte getMainOrder(){
			return 10;
		}
		// 返回 25
		public byte getSubOrder(){
			return 25;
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
		// [longlong] - 取得 - 技能目标actorId
		public long getTargetActorId(){
			return targetActorId;
		}
		// [longlong] - 设置 - 技能目标actorId
		public void setTargetActorId(long _targetActorId){
			targetActorId = _targetActorId;
		}
		// 此协议[压缩前]的 字节长度
		public int GetBufSize(){
			// Three longs: 8 × 3 = 24 bytes.
			int size = 8  // long clientOpSerialize
					+ 8  // long skillId
					+ 8  // long targetActorId
					;
			return size;
		}
		// 此协议[压缩前][包括有协议号]的 字节长度
		public int GetFullPackBufSize(){
			// 24 + 2 header bytes = 26.
			int size = GetBufSize() + 2;
			return size;
		}
		// 读取协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]	
		public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			// Order is serial, skillId, targetActorId. It must match PutUnzipBuf.
			clientOpSerialize = _buf.getLong();	// double ? 
			skillId = _buf.getLong();	// double ? 
			targetActorId = _buf.getLong();	// double ? 
		}
		// 组织协议数据体	------ TO UNZIP:数据压缩不在止包装[处理前的bug]
		public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf){
			_buf.putLong(clientOpSerialize);	// double ? 
			// skillId goes out as a full 8-byte long, even though its comment calls it an array
			// index.
			_buf.putLong(skillId);	// double ? 
			_buf.putLong(targetActorId);	// double ? 
		}
		// 组织[压缩前经过]完整协议数据
		public byte[] makeFullPackage(){	// 此处在打包阶段有修改 0608
			int len = GetBufSize()+2;
			ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(len);
			// Header 10/25 must match getMainOrder and getSubOrder.
			_buf.put((byte) 10);
			_buf.put((byte) 25);
			PutUnzipBuf(_buf);
			
			return _buf.getBuf();
		}
		// 组织[压缩前经过]完整协议数据   ALProtocolBuf 类型参数
		public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf){// 此处在打包阶段有修改 0608
			// A null buffer is skipped without error.
			if(_recBuf == null) return;
			_recBuf.put((byte) 10);
			_recBuf.put((byte) 25);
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
			// Expects a body without the two header bytes.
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
