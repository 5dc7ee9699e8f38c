/*
 * Reply with order bytes 1 and... rather, order bytes 2 and 4, carrying an int state and a long
 * time: 12 body bytes, 14 with the order bytes. PutUnzipBuf and ReadUnzipBuf both use the order
 * actionState then stateTime.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p002_MatchOp{
  public class ZALSALIO_002_004_RetActionState :_IALProtocolStructure{
   //变量定义
   private int actionState;
   private long stateTime;
   
   //构造函数
   public ZALSALIO_002_004_RetActionState(){
    actionState=0;
    stateTime=0;
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 2;
   }
   public byte getSubOrder(){
    return 4;
   }
   public int getActionState(){
    return actionState;
   }
   public void setActionState(int _actionState){
    actionState=_actionState;
    
   }
   public long getStateTime(){
    return stateTime;
   }
   public void setStateTime(long _stateTime){
    stateTime=_stateTime;
    
   }
   
   /// <summary>
   /// A 4-byte int plus an 8-byte long: 12.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=12;
    return _szSize;
   }
   
   public int GetFullPackBufSize(){
    int _szSize=14;
    return _szSize;
    
   }
   
   /// <summary>
   /// The int comes before the long, as PutUnzipBuf writes them. Swapping them misreads both
   /// fields.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    actionState=_buf.getInt();
    stateTime=_buf.getLong();
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putInt(actionState);
    _buf.putLong(stateTime);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // 14-byte array: 2, 4, then the 12-byte body.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(2);
    _buf.put(4);
    
    PutUnzipBuf(_buf);
    
    return _buf.getBuf();
   }
   ///////////////////////////////////////////////
   public void makeFullPackage(ALProtocolBuf _recBuf){
    // A null buffer is ignored and nothing is written.
    if(_recBuf==null){
     return;
    }
    _recBuf.put(2);
    _recBuf.put(4);

    PutUnzipBuf(_recBuf);
   }

   public byte[] makePackage(){
    int _szSize=GetBufSize();
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    PutUnzipBuf(_buf);
    return _buf.getBuf();
    
   }
   
   /// <summary>
   /// No order bytes are read here, so the array must hold only the 12-byte body.
   /// </summary>
   public void readPackage(byte[] _buf){
    ALProtocolBuf _szBuf=new ALProtocolBuf(_buf);
    ReadUnzipBuf(_szBuf);
   }
   
   public void readPackage(ALProtocolBuf _buf){
    ReadUnzipBuf(_buf);
   }
   
   
  }
 }
}
