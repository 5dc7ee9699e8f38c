/*
 * Queues box-gain messages and hands them one at a time to the GUI queue as summon-open nodes.
 * CheckShowScene appends each message and starts showing only when nothing is showing. CheckNext
 * queues the oldest message's node; it must be called again when that node is done, and it clears
 * the flag once the list is empty.
 */
using Common;
using System.Collections.Generic;
using ZALSALIO.p003_NormalOp;

public class SummonOpenMgr : WCGSingleton<SummonOpenMgr>
{
    private List<ZALSALIO_003_053_OnGainBoxItemList> _m_msgInfoList;
    private bool _m_bIsShowing;

    private int _m_iSerializeId;

    public SummonOpenMgr()
    {
        _m_iSerializeId = 0;
    }

    public int GetSerializeId()
    {
        // Post-increment, so successive calls return 0, 1, 2 and so on.
        return _m_iSerializeId++;
    }

    public void CheckShowScene(ZALSALIO_003_053_OnGainBoxItemList _msg)
    {
        if (_m_msgInfoList == null)
        {
            _m_msgInfoList = new List<ZALSALIO_003_053_OnGainBoxItemList>();
        }

        _m_msgInfoList.Add(_msg);

        if (_m_bIsShowing)
        {
            return;
        }

        _m_bIsShowing = true;

        CheckNext();
    }

    public void CheckNext()
    {
        if (_m_msgInfoList != null && _m_msgInfoList.Count > 0)
        {
            _m_bIsShowing = true;
            ZALSALIO_003_053_OnGainBoxItemList _msg = _m_msgInfoList[0];
            _m_msgInfoList.RemoveAt(0);
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueSummonOpenNode(_msg));
        }
        else
        {
            _m_bIsShowing = false;
        }
    }
}
