/*
 * Fixed 20-byte reply with order bytes 1 and 7. It carries two longs, clientSerialize and
 * effectId, and an int err. PutUnzipBuf and ReadUnzipBuf share one field order, and
 * makeFullPackage writes the two order bytes ahead of that body.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_BasicOp{
  public class ZALSALIO_001_007_RetDealRemoteEffectRes :_IALProtocolStructure{
   //变量定义
   private long clientSerialize;
   private long effectId;
   private int err;
   
   //构造函数
   public ZALSALIO_001_007_RetDealRemoteEffectRes(){
    clientSerialize=0;
    effectId=0;
    err=0;
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 1;
   }
   public byte getSubOrder(){
    return 7;
   }
   public long getClientSerialize(){
    return clientSerialize;
   }
   public void setClientSerialize(long _clientSerialize){
    clientSerialize=_clientSerialize;
    
   }
   public long getEffectId(){
    return effectId;
   }
   public void setEffectId(long _effectId){
    effectId=_effectId;
    
   }
   public int getErr(){
    return err;
   }
   public void setErr(int _err){
    err=_err;
    
   }
   
   /// <summary>
   /// Two 8-byte longs plus one 4-byte int: 8+8+4 = 20.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=20;
    return _szSize;
   }
   
   /// <summary>
   /// 20 body bytes plus 2 order bytes.
   /// </summary>
   public int GetFullPackBufSize(){
    int _szSize=22;
    return _szSize;
    
   }
   
   /// <summary>
   /// Same order as PutUnzipBuf. Adding or resizing a field means changing both methods and the
   /// sizes above.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    clientSerialize=_buf.getLong();
    effectId=_buf.getLong();
    err=_buf.getInt();
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putLong(clientSerialize);
    _buf.putLong(effectId);
    _buf.putInt(err);
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // Produces a 22-byte array: 1, 7, then the 20-byte body.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(1);
    _buf.put(7);
    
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
    _recBuf.put(7);

    PutUnzipBuf(_recBuf);
   }

   public byte[] makePackage(){
    int _szSize=GetBufSize();
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    PutUnzipBuf(_buf);
    return _buf.getBuf();
    
   }
   
   /// <summary>
   /// No order bytes are read, so the array must hold the body only.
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
