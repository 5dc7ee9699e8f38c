/*
 * Holds the battle record list in a singleton and sends the requests for records. record replaces
 * the whole list with the entries of a server reply, wraps each in BattleRecordInfo and sorts
 * them, and getRecordByIndex reads from that sorted list. The three req methods only send a
 * request message and change no local state.
 */
using System;
using System.Collections.Generic;

using ZALSALIO;
using ZALSALIO.p003_NormalOp;

/** <!-- 战斗录像管理  -->
  */
public class WCGBattleRecordMgr : WCGSingleton<WCGBattleRecordMgr>
{
  //! MEMBER FIELD ---------------------------------------------------
  private List<BattleRecordInfo>        _m_lBattleRecordList;

  //! MEMBER METHOD ---------------------------------------------------
  public WCGBattleRecordMgr()
  {
    _m_lBattleRecordList                = new List<BattleRecordInfo>();
  }

  public int recordCount
  {
    get
    {
      if (_m_lBattleRecordList == null)
      {
        return 0;
      }
      return _m_lBattleRecordList.Count;
    }
  }

  public void record(ZALSALIO_003_001_RetNormalBattleRecords _msg)
  {
    // Clearing before filling means a reply with no records leaves the list empty.
    _m_lBattleRecordList.Clear();
    List<ZALSALIO_NormalBattleRecordInfo> lList = _msg.getRecords();
    for (int i = 0; i < lList.Count; ++ i)
    {
      _m_lBattleRecordList.Add(new BattleRecordInfo(lList[i]));
    }
    // Sorting uses BattleRecordInfo's own comparison, so index 0 is whatever that ordering puts
    // first.
    _m_lBattleRecordList.Sort();
  }

  public BattleRecordInfo getRecordByIndex(int _idx)
  {
    // Negative or too-large indexes give null rather than throwing.
    if(_idx >= recordCount || _idx < 0) 
    {
      return null;
    }
    
    return _m_lBattleRecordList[_idx];
  }

  /// <summary>
  /// 发送请求战斗录像信息消息
  /// </summary>
  public void reqBattleRecordList()
  {
    WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_001_ReqNormalBattleRecords());
  }

  /// <summary>
  /// 发送请求战斗录像详细信息消息
  /// </summary>
  /// <param name="_recordId">Record identifier.</param>
  public void reqBattleRecordDetail(long _recordId)
  {
    WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_002_ReqNormalBattleRecordDetail(_recordId));
  }

  /// <summary>
  /// 发送请求精英战斗录像详情信息
  /// </summary>
  /// <param name="_recordId">Record identifier.</param>
  public void reqBattlePlayerRecord(long _recordId)
  {
    WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_017_ReqEliteBattleRecordDetail(_recordId));
  }
}
