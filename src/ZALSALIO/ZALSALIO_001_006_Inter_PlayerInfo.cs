/*
 * Describes a player as an id, name, exp, guild id and guild name, followed by six lists of nested
 * records, and moves it to and from an ALProtocolBuf. Each list is written as a short count. Each
 * element then follows as an int byte length and the element's own body, and the reader uses that
 * length to jump to the start of the next element. GetBufSize and GetFullPackBufSize add fixed
 * per-element sizes for five of the lists, and call each lineup's GetBufSize for the sixth. Its
 * order bytes are 0 and 0. The look-up reply carries it nested behind its own length prefix.
 */
using UnityEngine;
using System.Collections.Generic;
using ALBasicProtocolPack;
using Common;

namespace ZALSALIO{
 namespace p001_BasicOp{
  public class ZALSALIO_001_006_Inter_PlayerInfo :_IALProtocolStructure{
   //变量定义
   private long uid;
   private string playerName;
   private long exp;
   private long guildId;
   private string guildName;
   /// <summary>
   /// Each list field is created in the constructor and never reassigned. Elements arrive only
   /// through the add methods, through ReadUnzipBuf, or through the list a getter returns.
   /// </summary>
   private List<ZALSALIO_PlayerParam> playerParams;
   private List<ZALSALIO_PlayerCommonLineup> lineups;
   private List<ZALSALIO_Currency> currencys;
   private List<ZALSALIO_BattleStatInfo> statList;
   private List<ZALSALIO_SeasonRankInfo> rankList;
   private List<ZALSALIO_CasualStatInfo> casualStatList;
   
   //构造函数
   public ZALSALIO_001_006_Inter_PlayerInfo(){
    uid=0;
    playerName=string.Empty;
    exp=0;
    guildId=0;
    guildName=string.Empty;
    playerParams=new List<ZALSALIO_PlayerParam>();
    lineups=new List<ZALSALIO_PlayerCommonLineup>();
    currencys=new List<ZALSALIO_Currency>();
    statList=new List<ZALSALIO_BattleStatInfo>();
    rankList=new List<ZALSALIO_SeasonRankInfo>();
    casualStatList=new List<ZALSALIO_CasualStatInfo>();
    
   }
   
   //成员方法
   public byte getMainOrder(){
    return 0;
   }
   public byte getSubOrder(){
    return 0;
   }
   public long getUid(){
    return uid;
   }
   public void setUid(long _uid){
    uid=_uid;
    
   }
   public string getPlayerName(){
    return playerName;
   }
   public void setPlayerName(string _playerName){
    playerName=_playerName;
    
   }
   public long getExp(){
    return exp;
   }
   public void setExp(long _exp){
    exp=_exp;
    
   }
   public long getGuildId(){
    return guildId;
   }
   public void setGuildId(long _guildId){
    guildId=_guildId;
    
   }
   public string getGuildName(){
    return guildName;
   }
   public void setGuildName(string _guildName){
    guildName=_guildName;
    
   }
   /// <summary>
   /// Returns the live list, not a copy. Changes made through it change what PutUnzipBuf writes and
   /// what GetBufSize counts.
   /// </summary>
   public List<ZALSALIO_PlayerParam> getPlayerParams(){
    return playerParams;
   }
   public void addPlayerParams(ZALSALIO_PlayerParam _playerParams){
    playerParams.Add(_playerParams);
    
   }
   public List<ZALSALIO_PlayerCommonLineup> getLineups(){
    return lineups;
   }
   public void addLineups(ZALSALIO_PlayerCommonLineup _lineups){
    lineups.Add(_lineups);
    
   }
   public List<ZALSALIO_Currency> getCurrencys(){
    return currencys;
   }
   public void addCurrencys(ZALSALIO_Currency _currencys){
    currencys.Add(_currencys);
    
   }
   public List<ZALSALIO_BattleStatInfo> getStatList(){
    return statList;
   }
   public void addStatList(ZALSALIO_BattleStatInfo _statList){
    statList.Add(_statList);
    
   }
   public List<ZALSALIO_SeasonRankInfo> getRankList(){
    return rankList;
   }
   public void addRankList(ZALSALIO_SeasonRankInfo _rankList){
    rankList.Add(_rankList);
    
   }
   public List<ZALSALIO_CasualStatInfo> getCasualStatList(){
    return casualStatList;
   }
   public void addCasualStatList(ZALSALIO_CasualStatInfo _casualStatList){
    casualStatList.Add(_casualStatList);
    
   }
   
   /// <summary>
   /// The base 24 covers the three longs uid, exp and guildId. Each string adds its
   /// GetStringBufSize and each list adds 2 for its short count. Example: with one currency and
   /// every other list empty, the lists add 6×2 + 16 = 28 on top of the 24 and the two string
   /// sizes.
   /// </summary>
   public int  GetBufSize(){
    ///总字节数大小
    int _szSize=24;
    _szSize+=ALProtocolCommon.GetStringBufSize(playerName);
    _szSize+=ALProtocolCommon.GetStringBufSize(guildName);
    _szSize+=2/*playerParams size*/;
    _szSize+=playerParams.Count*16/*playerParams*/;

    //lineups
    _szSize+=2/*lineups size */;
    for(int _i=0;_i<lineups.Count;++_i){
     ///4是lineups_inner sizeof
     _szSize+=4+lineups[_i].GetBufSize();

    }
    _szSize+=2/*currencys size*/;
    _szSize+=currencys.Count*16/*currencys*/;

    _szSize+=2;
    _szSize+=statList.Count*20;
    _szSize+=2/*rankList size*/;
    _szSize+=rankList.Count*24/*rankList*/;
    _szSize+=2/*casualStatList size*/;
    _szSize+=casualStatList.Count*32/*casualStatList*/;
    return _szSize;
   }
   
   /// <summary>
   /// The same sum as GetBufSize but starting from 26 instead of 24; the extra 2 are the order
   /// bytes of a full package.
   /// </summary>
   public int GetFullPackBufSize(){
    int _szSize=26;
    _szSize+=ALProtocolCommon.GetStringBufSize(playerName);
    _szSize+=ALProtocolCommon.GetStringBufSize(guildName);
    _szSize+=2/*playerParams size*/;
    _szSize+=playerParams.Count*16/*playerParams*/;

    //lineups
    _szSize+=2/*lineups size */;
    for(int _i=0;_i<lineups.Count;++_i){
     ///4是lineups_inner sizeof
     _szSize+=4+lineups[_i].GetBufSize();

    }
    _szSize+=2/*currencys size*/;
    _szSize+=currencys.Count*16/*currencys*/;

    _szSize+=2;
    _szSize+=statList.Count*20;
    _szSize+=2/*rankList size*/;
    _szSize+=rankList.Count*24/*rankList*/;
    _szSize+=2/*casualStatList size*/;
    _szSize+=casualStatList.Count*32/*casualStatList*/;
    return _szSize;
    
   }
   
   /// <summary>
   /// Reads in PutUnzipBuf's order and appends the decoded elements to the existing lists. An
   /// instance that already holds elements keeps them in front of the new ones.
   /// </summary>
   public void ReadUnzipBuf(ALProtocolBuf _buf){
    uid=_buf.getLong();
    playerName= _buf.getString();
    exp=_buf.getLong();
    guildId=_buf.getLong();
    guildName= _buf.getString();
    // The count is a signed short, so a zero or negative count skips the loop entirely.
    short _playerParamsSize=_buf.getShort();
    for(int _i=0;_i<_playerParamsSize;++_i){
     ZALSALIO_PlayerParam _temp=new ZALSALIO_PlayerParam();
     int _playerParamsInnerSize=_buf.getInt();
     int _cur_pos_playerParams=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     // Jumps to the position the declared length points to. The next element then starts at its
     // boundary even if the element reader consumed fewer bytes than the prefix states.
     _buf.setPosition(_cur_pos_playerParams+_playerParamsInnerSize);
     playerParams.Add(_temp);
    }

    short _lineupsSize=_buf.getShort();
    for(int _i=0;_i<_lineupsSize;++_i){
     ZALSALIO_PlayerCommonLineup _temp=new ZALSALIO_PlayerCommonLineup();
     int _lineupsInnerSize=_buf.getInt();
     int _cur_pos_lineups=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     _buf.setPosition(_cur_pos_lineups+_lineupsInnerSize);
     lineups.Add(_temp);
    }

    short _currencysSize=_buf.getShort();
    for(int _i=0;_i<_currencysSize;++_i){
     ZALSALIO_Currency _temp=new ZALSALIO_Currency();
     int _currencysInnerSize=_buf.getInt();
     int _cur_pos_currencys=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     _buf.setPosition(_cur_pos_currencys+_currencysInnerSize);
     currencys.Add(_temp);
    }
    short _statListSize=_buf.getShort();
    for(int _i=0;_i<_statListSize;++_i){
     ZALSALIO_BattleStatInfo _temp=new ZALSALIO_BattleStatInfo();
     int _statListInnerSize=_buf.getInt();
     int _cur_pos_statList=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     _buf.setPosition(_cur_pos_statList+_statListInnerSize);
     statList.Add(_temp);
    }
    short _rankListSize=_buf.getShort();
    for(int _i=0;_i<_rankListSize;++_i){
     ZALSALIO_SeasonRankInfo _temp=new ZALSALIO_SeasonRankInfo();
     int _rankListInnerSize=_buf.getInt();
     int _cur_pos_rankList=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     _buf.setPosition(_cur_pos_rankList+_rankListInnerSize);
     rankList.Add(_temp);
    }
    short _casualStatListSize=_buf.getShort();
    for(int _i=0;_i<_casualStatListSize;++_i){
     ZALSALIO_CasualStatInfo _temp=new ZALSALIO_CasualStatInfo();
     int _casualStatListInnerSize=_buf.getInt();
     int _cur_pos_casualStatList=_buf.getCurPos();
     _temp.ReadUnzipBuf(_buf);
     _buf.setPosition(_cur_pos_casualStatList+_casualStatListInnerSize);
     casualStatList.Add(_temp);
    }
   }

   /// <summary>
   /// Each element's length prefix comes from its own GetBufSize. ReadUnzipBuf's jump lands on the
   /// next element only when that value equals the bytes the element's PutUnzipBuf actually writes.
   /// </summary>
   public void PutUnzipBuf(ALProtocolBuf _buf){
    _buf.putLong(uid);
    _buf.putString(playerName);
    _buf.putLong(exp);
    _buf.putLong(guildId);
    _buf.putString(guildName);
    // The cast keeps only the low 16 bits of the count. A list longer than 32767 elements writes a
    // count that does not match the elements that follow.
    _buf.putShort((short)playerParams.Count);
    for(int _i=0;_i<playerParams.Count;++_i){
     _buf.putInt(playerParams[_i].GetBufSize());
     playerParams[_i].PutUnzipBuf(_buf);
    }
    _buf.putShort((short)lineups.Count);
    for(int _i=0;_i<lineups.Count;++_i){
     _buf.putInt(lineups[_i].GetBufSize());
     lineups[_i].PutUnzipBuf(_buf);
    }

    _buf.putShort((short)currencys.Count);
    for(int _i=0;_i<currencys.Count;++_i){
     _buf.putInt(currencys[_i].GetBufSize());
     currencys[_i].PutUnzipBuf(_buf);
    }

    _buf.putShort((short)statList.Count);
    for(int _i=0;_i<statList.Count;++_i){
     _buf.putInt(statList[_i].GetBufSize());
     statList[_i].PutUnzipBuf(_buf);
    }

    _buf.putShort((short)rankList.Count);
    for(int _i=0;_i<rankList.Count;++_i){
     _buf.putInt(rankList[_i].GetBufSize());
     rankList[_i].PutUnzipBuf(_buf);
    }

    _buf.putShort((short)casualStatList.Count);
    for(int _i=0;_i<casualStatList.Count;++_i){
     _buf.putInt(casualStatList[_i].GetBufSize());
     casualStatList[_i].PutUnzipBuf(_buf);
    }

   }
   /////////////////////////////////////////////////
   public byte[] makeFullPackage(){
    // GetBufSize plus two bytes for the order values 0 and 0 written in front.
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
   
   /// <summary>
   /// No order bytes are read here, so the array must hold the body only, as makePackage produces.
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
