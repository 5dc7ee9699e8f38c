/*
 * Holds two int states, each paired with a long time, and converts them to and from an
 * ALProtocolBuf. PutUnzipBuf and ReadUnzipBuf use the same field order (actionState,
 * actionStateTime, teamState, teamStateTime), so ReadUnzipBuf reads back what PutUnzipBuf wrote.
 * makeFullPackage puts the order bytes 1 and 5 from getMainOrder and getSubOrder in front of the
 * body. makePackage writes only the body.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_BasicOp{
  public class ZALSALIO_001_005_RetUserState :_IALProtocolStructure{
   //变量定义
   private int actionState;
   private long actionStateTime;
   private int teamState;
   private long teamStateTime;
   
   //构造函数
   public ZALSALIO_001_005_RetUserState(){
    actionState=0;
    actionStateTime=0;
    teamState=0;
    teamStateTime=0;
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 1;
   }
   public byte getSubOrder(){
    return 5;
   }
   public int getActionState(){
    return actionState;
   }
   public void setActionState(int _actionState){
    actionState=_actionState;
    
   }
   public long getActionStateTime(){
    return actionStateTime;
   }
   public void setActionStateTime(long _actionStateTime){
    actionStateTime=_actionStateTime;
    
   }
   public int getTeamState(){
    return teamState;
   }
   public void setTeamState(int _teamState){
    teamState=_teamState;
    
   }
   public long getTeamStateTime(){
    return teamStateTime;
   }
   public void setTeamStateTime(long _teamStateTime){
    teamStateTime=_teamStateTime;
    
   }
   
   /// <summary>
   /// The body is 24 bytes: two 4-byte ints plus two 8-byte longs, 4+8+4+8, matching what
   /// PutUnzipBuf writes.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=24;
    return _szSize;
   }
   
   /// <summary>
   /// The 24 body bytes plus the 2 order bytes that makeFullPackage writes in front.
   /// </summary>
   public int GetFullPackBufSize(){
    int _szSize=26;
    return _szSize;
    
   }
   
   /// <summary>
   /// Reads fields in exactly the order PutUnzipBuf writes them. Reordering one method without the
   /// other shifts every later field.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    actionState=_buf.getInt();
    actionStateTime=_buf.getLong();
    teamState=_buf.getInt();
    teamStateTime=_buf.getLong();
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putInt(actionState);
    _buf.putLong(actionStateTime);
    _buf.putInt(teamState);
    _buf.putLong(teamStateTime);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // Two extra bytes hold the main and sub order ahead of the 24-byte body, giving a 26-byte
    // array.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(1);
    _buf.put(5);
    
    PutUnzipBuf(_buf);
    
    return _buf.getBuf();
   }
   ///////////////////////////////////////////////
   public void makeFullPackage(ALProtocolBuf _recBuf){
    // A null buffer is ignored and nothing is written.
    if(_recBuf==null){
     return;
    }
    _recBuf.put(1);
    _recBuf.put(5);

    PutUnzipBuf(_recBuf);
   }

   public byte[] makePackage(){
    int _szSize=GetBufSize();
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    PutUnzipBuf(_buf);
    return _buf.getBuf();
    
   }
   
   /// <summary>
   /// No order bytes are read here, so the array must start with the body, as makePackage produces.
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
