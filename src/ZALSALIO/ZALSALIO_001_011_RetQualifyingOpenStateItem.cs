/*
 * One qualifying entry made of an int type, a one-byte open flag and an int time, 9 bytes in all.
 * It is sent inside the list reply behind a length prefix that the list writes. Its order bytes
 * are 0 and 0.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_NormalOp{
  public class ZALSALIO_001_011_RetQualifyingOpenStateItem :_IALProtocolStructure{
   //变量定义
   private int qualifyingType;
   private bool isOpen;
   private int time2NextState;
   
   //构造函数
   public ZALSALIO_001_011_RetQualifyingOpenStateItem(){
    qualifyingType=0;
    isOpen=false;
    time2NextState=0;
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 0;
   }
   public byte getSubOrder(){
    return 0;
   }
   public int getQualifyingType(){
    return qualifyingType;
   }
   public void setQualifyingType(int _qualifyingType){
    qualifyingType=_qualifyingType;
    
   }
   public bool getIsOpen(){
    return isOpen;
   }
   public void setIsOpen(bool _isOpen){
    isOpen=_isOpen;
    
   }
   public int getTime2NextState(){
    return time2NextState;
   }
   public void setTime2NextState(int _time2NextState){
    time2NextState=_time2NextState;
    
   }
   
   /// <summary>
   /// 4 + 1 + 4 = 9. The bool takes a single byte on the wire.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=9;
    return _szSize;
   }
   
   /// <summary>
   /// The 9 body bytes plus 2 order bytes.
   /// </summary>
   public int GetFullPackBufSize(){
    int _szSize=11;
    return _szSize;
    
   }
   
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    qualifyingType=_buf.getInt();
    // Any nonzero byte reads as true, while PutUnzipBuf only ever writes 1 or 0.
    isOpen=_buf.get()!=0? true:false;
    time2NextState=_buf.getInt();
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putInt(qualifyingType);
    // The flag is encoded as one byte, 1 for true and 0 for false.
    _buf.put(isOpen? ((byte) 1) : ((byte) 0));
    _buf.putInt(time2NextState);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // 11-byte array: the two zero order bytes, then the 9-byte body.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(0);
    _buf.put(0);
    
    PutUnzipBuf(_buf);
    
    return _buf.getBuf();
   }
   ///////////////////////////////////////////////
   public void makeFullPackage(ALProtocolBuf _recBuf){
    // A null buffer is ignored and nothing is written.
    if(_recBuf==null){
     return;
    }
    _recBuf.put(0);
    _recBuf.put(0);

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
