/*
 * Carries a list of qualifying-state items as the reply with order bytes 1 and 11. The body is a
 * short count followed, for each item, by an int length and the item's 9-byte body. Reading uses
 * each length to find where the next item begins. Sizing counts each item as 13 bytes: the length
 * prefix plus the item's fixed body.
 */
using UnityEngine;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_NormalOp{
  public class ZALSALIO_001_011_RetQualifyingOpenState :_IALProtocolStructure{
   //变量定义
   private List<ZALSALIO_001_011_RetQualifyingOpenStateItem> QuilInfo;
   
   //构造函数
   public ZALSALIO_001_011_RetQualifyingOpenState(){
    QuilInfo=new List<ZALSALIO_001_011_RetQualifyingOpenStateItem>();
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 1;
   }
   public byte getSubOrder(){
    return 11;
   }
   /// <summary>
   /// Returns the live list, so items added through it are written and counted too.
   /// </summary>
   public List<ZALSALIO_001_011_RetQualifyingOpenStateItem> getQuilInfo(){
    return QuilInfo;
   }
   public void addQuilInfo(ZALSALIO_001_011_RetQualifyingOpenStateItem _QuilInfo){
    QuilInfo.Add(_QuilInfo);
    
   }
   
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=0;
    _szSize+=2/*QuilInfo size*/;
    // 13 per item is the 4-byte length prefix plus the item's 9-byte body. For example, 3 items
    // give 2 + 39 = 41 bytes.
    _szSize+=QuilInfo.Count*13/*QuilInfo*/;
    return _szSize;
   }
   
   public int GetFullPackBufSize(){
    // Starts at 2 for the order bytes, then adds the same terms as GetBufSize.
    int _szSize=2;
    _szSize+=2/*QuilInfo size*/;
    _szSize+=QuilInfo.Count*13/*QuilInfo*/;
    return _szSize;
    
   }
   
   /// <summary>
   /// Appends to QuilInfo without clearing it, so an instance read twice holds both sets of items.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    short _quilInfoSize=_buf.getShort();
    for(int _i=0;_i<_quilInfoSize;++_i){
     ZALSALIO_001_011_RetQualifyingOpenStateItem _temp=new ZALSALIO_001_011_RetQualifyingOpenStateItem();
     int _quilInfoInnerSize=_buf.getInt();
     int _cur_pos_quilInfo=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     // Moves to the end of the declared length so the next item is read from its own boundary.
     _buf.setPosition(_cur_pos_quilInfo+_quilInfoInnerSize);
     QuilInfo.Add(_temp);
    }
   }
   public void PutUnzipBuf(ALProtocolBuf _buf){
    // The count is cast to short, so more than 32767 items cannot be represented correctly.
    _buf.putShort((short)QuilInfo.Count);
    for(int _i=0;_i<QuilInfo.Count;++_i){
     _buf.putInt(QuilInfo[_i].GetBufSize());
     QuilInfo[_i].PutUnzipBuf(_buf);
    }
    
   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // Body size plus the order bytes 1 and 11.
    int _szSize=GetBufSize()+2;
    ALProtocolBuf _buf=ALProtocolBuf.allocate(_szSize);
    _buf.put(1);
    _buf.put(11);
    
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
    _recBuf.put(11);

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
