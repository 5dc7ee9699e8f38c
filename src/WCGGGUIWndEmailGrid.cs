/*
 * Keeps a list of mail rows in step with WCGEmailMgr. _onWndInitDone creates the tracking list and
 * subscribes three manager events, and _onDiscard discards the rows and unsubscribes them, so
 * these two hooks must stay paired. _createItemWnd records each row it builds, but only once the
 * tracking list exists. Update events move or create the row for a mail at a given sibling index,
 * remove events drop the first matching row, and read events switch matching rows to their read
 * look. The tempEmailItem field is scratch state reused by each of these methods.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndEmailGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoEmailItem, WCGGGUIMonoEmailGrid, WCGGGUIWndEmailItem>
{
    private List<WCGGGUIWndEmailItem> _m_wEmailItemList;
    private WCGGGUIWndEmailItem tempEmailItem;

    public WCGGGUIWndEmailGrid(WCGGGUIMonoEmailGrid _containerMono)
        : base(_containerMono) { }

    /// <summary>
    /// Rows built before _onWndInitDone are not tracked, because the list is still null then.
    /// </summary>
    protected override WCGGGUIWndEmailItem _createItemWnd(WCGGGUIMonoEmailItem _itemMono)
    {
        WCGGGUIWndEmailItem _item = new WCGGGUIWndEmailItem(_itemMono);
        if(null != _m_wEmailItemList)
        {
            _m_wEmailItemList.Add(_item);
        }
        return _item;
    }

    protected override void _onShowWnd()
    {
        initEmailInfo();
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if(null != _m_wEmailItemList)
        {
            foreach(WCGGGUIWndEmailItem _item in _m_wEmailItemList)
            {
                if(null == _item)
                {
                    continue;
                }

                _item.resetWnd();
            }
        }
    }

    protected override void _onDiscard()
    {
        if(null != _m_wEmailItemList)
        {
            foreach(WCGGGUIWndEmailItem _item in _m_wEmailItemList)
            {
                if(null == _item)
                {
                    continue;
                }
                
                _item.discard();
            }
            
            // Clearing and nulling the list makes any later event handler return early.
            _m_wEmailItemList.Clear();
            _m_wEmailItemList = null;
        }
        // Unsubscribing here stops the manager from calling back into a discarded grid.
        WCGSingleton<WCGEmailMgr>.instance.UpdateEmailAction -= _UpadateEmail;
        WCGSingleton<WCGEmailMgr>.instance.RemoveEmailAction -= deleteEmailItem;
        WCGSingleton<WCGEmailMgr>.instance.EmailReadAction -= changeEmailItemState;
    }

    protected override void _onWndInitDone()
    {
        _m_wEmailItemList = new List<WCGGGUIWndEmailItem>();
        WCGSingleton<WCGEmailMgr>.instance.UpdateEmailAction += _UpadateEmail;
        WCGSingleton<WCGEmailMgr>.instance.RemoveEmailAction += deleteEmailItem;
        WCGSingleton<WCGEmailMgr>.instance.EmailReadAction += changeEmailItemState;
    }

    public void changeEmailItemState(long _emailID)
    {
        if(null == _m_wEmailItemList)
        {
            return;
        }
        // Every row with the matching id is updated, not just the first.
        for(int i = 0; i < _m_wEmailItemList.Count; i++)
        {
            tempEmailItem = _m_wEmailItemList[i];
            if(null == tempEmailItem)
            {
                continue;
            }
            if(tempEmailItem.EmailID == _emailID)
            {
                tempEmailItem.setEmailReadShow();
            }
        }
    }

    public void deleteEmailItem(long _emailID)
    {
        if(null == _m_wEmailItemList || _m_wEmailItemList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < _m_wEmailItemList.Count; i++ )
        {
            tempEmailItem = _m_wEmailItemList[i];
            if(null == tempEmailItem)
            {
                continue;
            }
            // Only the first row with the id is removed. The loop stops right after RemoveAt, so
            // the shifted indexes are never read.
            if (tempEmailItem.EmailID == _emailID)
            {
                _m_wEmailItemList.RemoveAt(i);
                removeItemWnd(tempEmailItem);
                break;
            }
        }
    }

    /// <summary>
    /// Places the mail's row at _index among its siblings. An existing row with the same id and a
    /// live wnd is only moved; otherwise a new row is created and then moved. For example, index 0
    /// puts it first in the layout.
    /// </summary>
    private void _UpadateEmail(int _index, WCGEmailInfo _info)
    {
        if(null == _m_wEmailItemList)
        {
            return;
        }
        for(int i = 0; i < _m_wEmailItemList.Count; ++i )
        {
            tempEmailItem = _m_wEmailItemList[i];
            if(null == tempEmailItem)
            {
                continue;
            }
            // A row whose wnd is null is passed over, so a new row is made for that id.
            if(tempEmailItem.EmailID == _info.EmailID 
                && null != tempEmailItem.wnd)
            {
                tempEmailItem.wnd.transform.SetSiblingIndex(_index);
                return;
            }
            
        }
        tempEmailItem = addEmailItem(_info);
        if(null == tempEmailItem
            || null == tempEmailItem.wnd)
        {
            return;
        }
        tempEmailItem.wnd.transform.SetSiblingIndex(_index);
    }

    public WCGGGUIWndEmailItem addEmailItem(WCGEmailInfo _emailInfo)
    {
        if(null == _emailInfo)
        {
            return null;
        }
        tempEmailItem = addItemWnd();
        if (null == tempEmailItem)
        {
            _m_wEmailItemList.Remove(tempEmailItem);
            removeItemWnd(tempEmailItem);
            return null;
        }
        // initItem stores the mail id, which the id-matching handlers above depend on.
        tempEmailItem.initItem(_emailInfo);
        return tempEmailItem;
    }

    /// <summary>
    /// Runs on each show and adds one row per entry in the manager's current list, in list order.
    /// </summary>
    private void initEmailInfo()
    {
        List<WCGEmailInfo> _emailInfoList = WCGSingleton<WCGEmailMgr>.instance.EmailInfo;
        if(null == _emailInfoList)
        {
            return;
        }
        for(int i = 0; i < _emailInfoList.Count; ++i)
        {
            addEmailItem(_emailInfoList[i]);
        }
    }
}
