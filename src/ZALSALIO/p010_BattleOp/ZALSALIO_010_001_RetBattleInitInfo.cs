/*
 * Carries the battle start data that the server sends in module 10: the milliseconds left before
 * the battle starts and the first Actor number to use when spawning units. PutUnzipBuf writes the
 * two longs in that order and ReadUnzipBuf reads them back the same way. makeFullPackage puts the
 * order bytes 10 and 1 in front, while makePackage and readPackage work on the body alone.
 */
using ALBasicProtocolPack;

namespace ZALSALIO.p010_BattleOp
{
    /// <summary>
    /// 服务器返回进入战斗初始化信息
    /// 服务器会返回当前战斗初始化所需的必要信息
    /// </summary>
    public class ZALSALIO_010_001_RetBattleInitInfo : _IALProtocolStructure{
		public ZALSALIO_010_001_RetBattleInitInfo(){
			battleStartTimeLeftMS = 0;
			actorStartSerialize = 0;
		}
		
		public byte getMainOrder(){return 10;}
		public byte getSubOrder(){return 1;}
		
		//战斗开始剩余时间（毫秒）
		public long getBattleStartTimeLeftMS(){return battleStartTimeLeftMS;}
		public void setBattleStartTimeLeftMS(long _battleStartTimeLeftMS){battleStartTimeLeftMS=_battleStartTimeLeftMS;}
		//单位生成初始Actor编号
		public long getActorStartSerialize(){return actorStartSerialize;}
		public void setActorStartSerialize(long _actorStartSerialize){actorStartSerialize=_actorStartSerialize;}
		
		public int GetBufSize(){
			// Two longs of 8 bytes each give 16. GetFullPackBufSize adds 2 for the order bytes,
			// which gives 18.
			int size=16;
			return size;
		}
		
		public int GetFullPackBufSize(){
			int size=18;
			return size;
		}
		
		public void ReadUnzipBuf(ALProtocolBuf _buf){
			battleStartTimeLeftMS = _buf.getLong();
			actorStartSerialize = _buf.getLong();
		}
		
		public void PutUnzipBuf(ALProtocolBuf _buf){
			_buf.putLong(battleStartTimeLeftMS);
			_buf.putLong(actorStartSerialize);
		}
		
		public byte[] makeFullPackage(){
			int bufSize = GetBufSize()+2;
			ALProtocolBuf buf = ALProtocolBuf.allocate(bufSize);
			buf.put((byte)10);
			buf.put((byte)1);
			PutUnzipBuf(buf);
			return buf.getBuf();
		}
		
		public void makeFullPackage(ALProtocolBuf _recBuf){
			if (_recBuf == null)
			{
				return;
			}
			
			_recBuf.put((byte)10);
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
		/// Reads the body only, so the bytes passed in must not include the leading order bytes.
		/// </summary>
		public void readPackage(byte[] _buf){
			ALProtocolBuf buf=new ALProtocolBuf(_buf);
			ReadUnzipBuf(buf);
		}
		
		public void readPackage(ALProtocolBuf _buf){
			ReadUnzipBuf(_buf);
		}
		
		//战斗开始剩余时间（毫秒）
		private long battleStartTimeLeftMS; 
		//单位生成初始Actor编号
		private long actorStartSerialize; 
	}
}
