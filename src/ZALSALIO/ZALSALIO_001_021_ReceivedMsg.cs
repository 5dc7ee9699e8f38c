/*
 * Single-int reply with order bytes 1 and 21. The body is the 4-byte count, and a full package is
 * 6 bytes once the order bytes are added.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_NormalOp{
  public class ZALSALIO_001_021_ReceivedMsg :_IALProtocolStructure{
   //变量定义
   private int receivedMesCount;
   
   //构造函数
   public ZALSALIO_001_021_ReceivedMsg(){
    receivedMesCount=0;
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 1;
   }
   public byte getSubOrder(){
    return 21;
   }
   public int getReceivedMesCount(){
    return receivedMesCount;
   }
   public void setReceivedMesCount(int _receivedMesCount){
    receivedMesCount=_receivedMesCount;
    
   }
   
   /// <summary>
   /// One 4-byte int.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=4;
    return _szSize;
   }
   
   public int GetFullPackBufSize(){
    int _szSize=6;
    return _szSize;
    
   }
   
   /// <summary>
   /// Reads the one int that PutUnzipBuf writes.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    receivedMesCount=_buf.getInt();
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putInt(receivedMesCount);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // 4 + 2 = 6 bytes: 1, 21, then the int.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(1);
    _buf.put(21);
    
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
    _recBuf.put(21);

    PutUnzipBuf(_recBuf);
   }

   public byte[] makePackage(){
    int _szSize=GetBufSize();
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    PutUnzipBuf(_buf);
    return _buf.getBuf();
    
   }
   
   /// <summary>
   /// The array must hold only the 4-byte body, with no order bytes in front.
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
