/*
 * Wraps one player record as the reply with order bytes 1 and 6. The body is an int byte length
 * followed by the nested record's body. On reading, that length decides where the buffer continues
 * after the record. The constructor creates an empty nested record, so sizing and writing work
 * before any setter is called.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_BasicOp{
  public class ZALSALIO_001_006_RetLookUpOtherPlayerInfo :_IALProtocolStructure{
   //变量定义
   private ZALSALIO_001_006_Inter_PlayerInfo otherPlayerInfo;
   
   //构造函数
   public ZALSALIO_001_006_RetLookUpOtherPlayerInfo(){
    otherPlayerInfo=new ZALSALIO_001_006_Inter_PlayerInfo();
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 1;
   }
   public byte getSubOrder(){
    return 6;
   }
   public ZALSALIO_001_006_Inter_PlayerInfo getOtherPlayerInfo(){
    return otherPlayerInfo;
   }
   /// <summary>
   /// Replaces the nested record. GetBufSize and PutUnzipBuf call methods on it, so it has to be
   /// non-null before either runs.
   /// </summary>
   public void setOtherPlayerInfo(ZALSALIO_001_006_Inter_PlayerInfo _otherPlayerInfo){
    otherPlayerInfo=_otherPlayerInfo;
    
   }
   
   /// <summary>
   /// 4 bytes for the int length prefix plus the nested record's body size.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=0;
    _szSize+=4/*ZALSALIO_001_006_Inter_PlayerInfo size*/+otherPlayerInfo.GetBufSize();
    return _szSize;
   }
   
   public int GetFullPackBufSize(){
    int _szSize=2;
    _szSize+=4/*ZALSALIO_001_006_Inter_PlayerInfo size*/+otherPlayerInfo.GetBufSize();
    return _szSize;
    
   }
   
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    // The length that PutUnzipBuf wrote from the record's GetBufSize.
    int _zalsaLio_001_006_Inter_PlayerInfoSize=_buf.getInt();
    int _cur_pos_otherPlayerInfo=_buf.getCurPos();
    otherPlayerInfo.ReadUnzipBuf(_buf);
    // Positions the buffer just past the declared length, whatever the nested reader consumed.
    _buf.setPosition(_cur_pos_otherPlayerInfo+_zalsaLio_001_006_Inter_PlayerInfoSize);
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putInt(otherPlayerInfo.GetBufSize());
    otherPlayerInfo.PutUnzipBuf(_buf);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // The body size plus the order bytes 1 and 6.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(1);
    _buf.put(6);
    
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
    _recBuf.put(6);

    PutUnzipBuf(_recBuf);
   }

   public byte[] makePackage(){
    int _szSize=GetBufSize();
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    PutUnzipBuf(_buf);
    return _buf.getBuf();
    
   }
   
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
