/*
 * Holds a shared queue of protocol messages and a received-message counter. getNeedSendBackMsg
 * first drops the front entries that the caller's running sent-count already covers, then returns
 * a copy of what is left. resetMsgDealer empties the current instance and swaps in a new one with
 * every counter at zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSMsgDealer
{
    private static WCGGSMsgDealer _g_instance = new WCGGSMsgDealer();
    public static WCGGSMsgDealer instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGSMsgDealer();
            }
            return _g_instance;
        }
    }

    public static void resetMsgDealer()
    {
        if (null != _g_instance)
        {
            // Clears the old queue before the instance is replaced, so any code still holding the
            // old object sees an empty queue.
            _g_instance.discard();
            _g_instance = null;
        }
        _g_instance = new WCGGSMsgDealer();
    }

    /// <summary>
    /// The sent-count value that matches the list's first entry; entry i stands for count
    /// _m_iListFirstSendedMsgSerialize + i.
    /// </summary>
    int _m_iListFirstSendedMsgSerialize;
    List<ALBasicProtocolPack._IALProtocolStructure> _m_lSendBackMsg;
    int _m_iReceivedMsgCount;
    public WCGGSMsgDealer()
    {
        _m_iListFirstSendedMsgSerialize = 0;
        _m_lSendBackMsg = new List<ALBasicProtocolPack._IALProtocolStructure>();
        _m_iReceivedMsgCount = 0;
    }

    public int getListFirstSendedMsgSerialize()
    {
        return _m_iListFirstSendedMsgSerialize;
    }

    public int getReceivedMsgCount()
    {
        return _m_iReceivedMsgCount;
    }

    public int sendBackMsgCount
    {
        get
        {
            return _m_lSendBackMsg.Count;
        }
    }




    public void discard()
    {
        _m_lSendBackMsg.Clear();
    }

    public void addSendBackMsg(ALBasicProtocolPack._IALProtocolStructure _msg)
    {
        if (null == _msg)
        {
            return;
        }
        _m_lSendBackMsg.Add(_msg);
    }

    public void checkSendedMsg(int _sendedMsgCount)
    {
        // Example: with a stored count of 5, four queued entries (5 to 8) and _sendedMsgCount 7,
        // two are removed, leaving 7 and 8. A count below the stored one, or past the list end,
        // makes RemoveRange throw ArgumentOutOfRangeException.
        _m_lSendBackMsg.RemoveRange(0, _sendedMsgCount - _m_iListFirstSendedMsgSerialize);
        _m_iListFirstSendedMsgSerialize = _sendedMsgCount;
    }

    public List<ALBasicProtocolPack._IALProtocolStructure> getNeedSendBackMsg(int _sendedMsgCount)
    {
        checkSendedMsg(_sendedMsgCount);
        if (_m_lSendBackMsg.Count <= 0)
        {
            return null;
        }
        // Returns null when nothing remains; otherwise returns a new list, so later adds or trims
        // do not change what the caller is iterating.
        List<ALBasicProtocolPack._IALProtocolStructure> ret = new List<_IALProtocolStructure>();
        ret.AddRange(_m_lSendBackMsg);
        return ret;
    }

    public void addReceivedMsgCount()
    {
        ++_m_iReceivedMsgCount;
    }
}
