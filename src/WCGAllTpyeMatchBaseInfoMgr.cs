/*
 * Keeps the server's latest open or closed state for each match type. reqMatchOpenState sends the
 * request, and the reply passed to retMatchOpenState replaces the whole cached list.
 * getOpenStateInfoWithType answers lookups from that cache, so every lookup returns null until a
 * reply has been stored.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// Read-only snapshot of one match type's state as the server sent it; CountDownTime holds the
/// server's time-to-next-state value unchanged.
/// </summary>
public class WCGMatchOpenStateInfo
{
    private EWCGMatchingType _m_eMatchingTpye;
    private long _m_lCountDownTime;
    private bool _m_bIsOpen;

    public WCGMatchOpenStateInfo(EWCGMatchingType _matchType, long _countDownTime, bool _isOpen)
    {
        _m_eMatchingTpye = _matchType;
        _m_lCountDownTime = _countDownTime;
        _m_bIsOpen = _isOpen;
    }

    public EWCGMatchingType MatchType
    {
        get
        {
            return _m_eMatchingTpye;
        }
    }

    public long CountDownTime
    {
        get
        {
            return _m_lCountDownTime;
        }
    }

    public bool IsOpen
    {
        get
        {
            return _m_bIsOpen;
        }
    }
}

public class WCGAllTpyeMatchBaseInfoMgr : WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>
{
    private List<WCGMatchOpenStateInfo> _m_lMatchOpenStateInfoList = new List<WCGMatchOpenStateInfo>();

    /// <summary>
    /// Linear search: if a type appears twice the first entry wins, and a type missing from the
    /// last reply gives null.
    /// </summary>
    public WCGMatchOpenStateInfo getOpenStateInfoWithType(EWCGMatchingType _type)
    {
        if (_m_lMatchOpenStateInfoList == null)
        {
            return null;
        }

        WCGMatchOpenStateInfo tmpInfo = null;
        for (int i = 0; i < _m_lMatchOpenStateInfoList.Count; i++)
        {
            tmpInfo = _m_lMatchOpenStateInfoList[i];
            if (tmpInfo == null)
            {
                continue;
            }

            if (tmpInfo.MatchType == _type)
            {
                return tmpInfo;
            }
        }

        return null;
    }

    public void reqMatchOpenState()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_001_BasicOp.macke_011_ReqMatchOpenState());
    }

    public void retMatchOpenState(List<ZALSALIO.p001_NormalOp.ZALSALIO_001_011_RetQualifyingOpenStateItem> _infoList)
    {
        // A null reply returns before Clear, so the previous cache stays.
        if (_m_lMatchOpenStateInfoList == null || _infoList == null)
        {
            return;
        }

        _m_lMatchOpenStateInfoList.Clear();

        ZALSALIO.p001_NormalOp.ZALSALIO_001_011_RetQualifyingOpenStateItem tmpRet = null;
        for (int i = 0; i < _infoList.Count; i++)
        {
            tmpRet = _infoList[i];
            if (tmpRet == null)
            {
                continue;
            }

            // The server's integer qualifying type is cast straight to EWCGMatchingType, so both
            // sides must use the same numbering.
            _m_lMatchOpenStateInfoList.Add(new WCGMatchOpenStateInfo((EWCGMatchingType)tmpRet.getQualifyingType(), tmpRet.getTime2NextState(), tmpRet.getIsOpen()));
        }
    }
}
