/*
 * Keeps the local mail list and unread count, turns player actions into server requests, and
 * applies server replies. Incoming briefs go through addNewEmail, details through setEmailRead,
 * and claim results through getRewardResult and getAllRewardResult; each change re-sorts or
 * removes entries and reports it through optional callbacks that the window sets from outside,
 * each checked for null before use. Delete and claim actions test the local state first and then
 * either send a request through WCGGSClientListener or show a tip. The private _m_eiEmailInfo
 * field is scratch storage that every lookup overwrites.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

//游戏内邮件处理
public class WCGEmailMgr : WCGSingleton<WCGEmailMgr>
{
    /// <summary>
    /// 邮件info列表
    /// </summary>
    private List<WCGEmailInfo> _m_lEmailInfoList;
    //wnd相关方法
    /// <summary>
    /// 移除邮件方法,信息参数是移除的邮件id
    /// </summary>
    private Action<long> _m_aRemoveEmailAction;//外部设置
    /// <summary>
    /// 修改邮件信息方法,int 是排序后的位置 ,WCGEmailInfo是排序后的邮件info
    /// </summary>
    private Action<int, WCGEmailInfo> _m_aUpdateEmailAction;//外部设置
    /// <summary>
    /// 邮件被读信息方法,long是邮件id
    /// </summary>
    private Action<long> _m_aEmailReadAction;//外部设置
    /// <summary>
    /// 邮件附件领取消息方法，WCGEmailInfo是修改后的info
    /// </summary>
    private Action<WCGEmailInfo> _m_aEmailRewardGetAction;//外部设置
    /// <summary>
    /// 清除未读信息消息提醒方法,int是当前未读邮件数量
    /// </summary>
    private Action<int> _m_aUnReadMailRemindAction;//外部设置
    /// <summary>
    /// 未读邮件数量
    /// </summary>
    private int _m_iNotReadEmailNum;
    /// <summary>
    /// 临时邮件info
    /// </summary>
    private WCGEmailInfo _m_eiEmailInfo;

    /// <summary>
    /// The callbacks start null and stay silent until the window assigns them.
    /// </summary>
    public WCGEmailMgr()
    {
        _m_lEmailInfoList = new List<WCGEmailInfo>();
        _m_aRemoveEmailAction = null;
        _m_aUpdateEmailAction = null;
        _m_aEmailReadAction = null;
        _m_aEmailRewardGetAction = null;
        _m_aUnReadMailRemindAction = null;
    }
    //////////////////////////////////////////////以下属性
    /// <summary>
    /// 移除邮件方法,信息参数是移除的邮件id
    /// </summary>
    public Action<long> RemoveEmailAction
    {
        get
        {
            return _m_aRemoveEmailAction;
        }
        set
        {
            _m_aRemoveEmailAction = value;
        }
    }
    /// <summary>
    /// 修改邮件信息方法,int 是排序后的位置 ,WCGEmailInfo是排序后的邮件info
    /// </summary>
    public Action<int, WCGEmailInfo> UpdateEmailAction
    {
        get
        {
            return _m_aUpdateEmailAction;
        }
        set
        {
            _m_aUpdateEmailAction = value;
        }
    }
    /// <summary>
    /// 邮件被读信息方法,long是邮件id
    /// </summary>
    public Action<long> EmailReadAction
    {
        get
        {
            return _m_aEmailReadAction;
        }
        set
        {
            _m_aEmailReadAction = value;
        }
    }
    /// <summary>
    /// 邮件附件领取消息方法，WCGEmailInfo是修改后的info
    /// </summary>
    public Action<WCGEmailInfo> EmailRewardGetAction
    {
        get
        {
            return _m_aEmailRewardGetAction;
        }
        set
        {
            _m_aEmailRewardGetAction = value;
        }
    }

    /// <summary>
    /// 清除未读信息消息提醒方法,int是当前未读邮件数量
    /// </summary>
    public Action<int> UnReadMailRemindAction
    {
        get
        {
            return _m_aUnReadMailRemindAction;
        }
        set
        {
            _m_aUnReadMailRemindAction = value;
        }
    }

    /// <summary>
    /// 邮件info列表
    /// </summary>
    public List<WCGEmailInfo> EmailInfo
    {
        get
        {
            return _m_lEmailInfoList;
        }
    }
    /// <summary>
    /// 未读邮件数量
    /// </summary>
    public int NotReadEmailNum
    {
        get
        {
            return _m_iNotReadEmailNum;
        }
    }


    /// <summary>
    /// 添加新邮件
    /// </summary>
    public void addNewEmail(Common.ZALSALIO_MailBrief _mailBriefInfo)
    {
        if (_m_lEmailInfoList == null || _mailBriefInfo == null)
        {
            return;
        }
        // Duplicate ids are dropped, so a re-sent brief never adds a second entry or counts as
        // unread twice.
        if (_checkRepeatEmail(_mailBriefInfo.getSId()))
        {
            return;
        }
       
        // The read time fills the state argument and the pick-up time fills the reward-taken
        // argument, so zero values mean unread and unclaimed.
        _m_eiEmailInfo = new WCGEmailInfo(_mailBriefInfo.getSId(), _mailBriefInfo.getTitle(), _mailBriefInfo.getSenderName(), _mailBriefInfo.getReadTime(), _mailBriefInfo.getCreateTime(), _mailBriefInfo.getPickUpTime(), _mailBriefInfo.getIsReward());
        
        _m_lEmailInfoList.Add(_m_eiEmailInfo);
        // Sorts and reports the mail's position to the window before the unread counter changes.
        _sortEmailInfo(_m_eiEmailInfo);
        if (_m_eiEmailInfo.EmailState == WCGEmailState.UNREAD)
        {
            _m_iNotReadEmailNum++;
            if (_m_aUnReadMailRemindAction != null)
            {
                _m_aUnReadMailRemindAction(_m_iNotReadEmailNum);
            }
        }
    }
    /// <summary>
    /// 邮件排序
    /// </summary>
    private void _sortEmailInfo(WCGEmailInfo _emailInfo)
    {
        if (_m_lEmailInfoList == null)
        {
            return;
        }
        // List.Sort uses WCGEmailInfo.CompareTo and is not stable, so mails with the same state
        // and send time may swap places; IndexOf then finds the mail's new slot.
        _m_lEmailInfoList.Sort();
        if (_m_aUpdateEmailAction != null)
        {
            _m_aUpdateEmailAction(_m_lEmailInfoList.IndexOf(_emailInfo), _emailInfo);
        }
    }
    /// <summary>
    /// 检查重复
    /// </summary>
    private bool _checkRepeatEmail(long _id)
    {
        if (_m_lEmailInfoList == null)
        {
            // With no list, every id is treated as a duplicate, which makes addNewEmail return
            // without adding.
            return true;
        }
        for (int i = 0; i < _m_lEmailInfoList.Count; i++)
        {
            // Reuses the shared scratch field, overwriting whatever it held.
            _m_eiEmailInfo = _m_lEmailInfoList[i];
            if (_m_eiEmailInfo == null)
            {
                continue;
            }
            if (_m_eiEmailInfo.EmailID == _id)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 邮件移除
    /// </summary>
    public bool removeEmail(long _emailID)
    {
        WCGEmailInfo emailInfo = _getEmailInfo(_emailID);
        if (emailInfo == null)
        {
            return false;
        }
        // Removal never touches the unread counter; getAllRewardResult adjusts it itself before
        // removing.
        _m_lEmailInfoList.Remove(emailInfo);
        if (_m_aRemoveEmailAction != null)
        {
            _m_aRemoveEmailAction(_emailID);
        }
        return true;
    }
    public void removeEmailWithList(List<long> _emailIdList)
    {
        if (_emailIdList == null || _emailIdList.Count == 0)
        {
            return;
        }
        // Ids with no matching mail are skipped, since removeEmail just returns false for them.
        for (int i = 0; i < _emailIdList.Count; i++)
        {
            removeEmail(_emailIdList[i]);
        }
    }
    /// <summary>
    /// 阅读邮件
    /// </summary>
    public void readEmail(long _emailID)
    {
        WCGEmailInfo ei = _getEmailInfo(_emailID);
        if (ei == null)
        {
            return;
        }
        // Only setEmailRead fills KeyFormatInfo, so a null or empty array means the details are
        // still missing and are requested from the server; a mail whose details carried no
        // parameters takes this path again on every read.
        if (ei.KeyFormatInfo == null || ei.KeyFormatInfo.Length == 0)
        {
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_002_ReqReadMail(_emailID));
        }
        else
        {
            //邮件已被读取,显示相应内容
            WCGGGUIWndEmail.instance.showEmail(ei);
        }
    }
    /// <summary>
    /// 邮件已被读 
    /// </summary>
    public void setEmailRead(Common.ZALSALIO_MailDetails   _mailDetailInfo)
    {
        WCGEmailInfo ei = _getEmailInfo(_mailDetailInfo.getSId());
        if (ei == null)
        {
            return;
        }
        // The counter drops only on an unread-to-read change, so details that arrive twice
        // subtract once.
        if (ei.EmailState != WCGEmailState.READ)
        {
            _m_iNotReadEmailNum--;
        }
        ei.EmailState = WCGEmailState.READ;
        ei.EmailInfoKey = _mailDetailInfo.getContent();
        // Goes through the KeyFormatInfo setter, which stores translated parameters.
        ei.KeyFormatInfo = _mailDetailInfo.getContentParams().ToArray();
        // Without a reward pack, any earlier UniformIDS list is kept; with one, a fresh list
        // replaces it.
        if (_mailDetailInfo.getUniformPack() != null)
        {
            ei.UniformIDS = new List<ItemData>();
            Common.ZALSALIO_UniformItem item = null;
            for (int i = 0; i < _mailDetailInfo.getUniformPack().getItems().Count; i++)
            {
                item = _mailDetailInfo.getUniformPack().getItems()[i];
                ei.UniformIDS.Add(new ItemData(item.getUniformId(), item.getCount()));
            }
        }
        if (_m_aEmailReadAction != null)
        {
            //修改邮件阅读状态
            _m_aEmailReadAction(ei.EmailID);
        }
        if (_m_aUnReadMailRemindAction != null)
        {
            //红点刷新
            _m_aUnReadMailRemindAction(_m_iNotReadEmailNum);
        }
        // Re-sorted because the state changed: the mail now moves behind every unread mail, and
        // the window gets its new index.
        _sortEmailInfo(ei);
        WCGGGUIWndEmail.instance.showEmail(ei);
    }
    /// <summary>
    /// 检查邮件的奖励是否可以领取
    /// </summary>
    private bool _checkGetRewardEnable(WCGEmailInfo _emailInfo)
    {
        if (_emailInfo == null)
        {
            return false;
        }
        // Claimable means a reward mail whose attachment is not yet taken; the read state does not
        // matter here.
        return !_emailInfo.EmailRewardGet && _emailInfo.IsRewardEmail;
    }
    /// <summary>
    /// 检测邮件是否可以删除
    /// </summary>
    private bool _checkDelEmailEnable(WCGEmailInfo _emailInfo)
    {
        if (_emailInfo == null)
        {
            return false;
        }
        // Deletion is refused for unread mails and for reward mails that still hold an unclaimed
        // attachment; e.g. a read reward mail already claimed, or a read plain mail, can be
        // deleted.
        if ((!_emailInfo.EmailRewardGet && _emailInfo.IsRewardEmail) || _emailInfo.EmailState == WCGEmailState.UNREAD)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 删除邮件邮件消息
    /// </summary>
    public void delEmail(long _emailID)
    {
        // An unknown id yields null, fails the check, and shows the cannot-delete tip.
        if (_checkDelEmailEnable(_getEmailInfo(_emailID)))
        {
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_005_ReqDelMail(_emailID));
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Can_not_delete_email"));
        }
    }
    /// <summary>
    /// 一键删除邮件
    /// </summary>
    public void quickDelEmail()
    {
        if (_m_lEmailInfoList == null)
        {
            return;
        }
        // One deletable mail is enough to send the bulk request, which carries no ids; the tip
        // appears only when no mail qualifies.
        for (int i = 0; i < _m_lEmailInfoList.Count; i++)
        {
            if (_checkDelEmailEnable(_m_lEmailInfoList[i]))
            {
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_006_ReqQuickDelMai());
                return;
            }
        }
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*have_not_email_to_detail"));

    }
    /// <summary>
    /// 领取邮件附件
    /// </summary>
    public void getReward(long _emailID)
    {
        WCGEmailInfo ei = _getEmailInfo(_emailID);

        if (ei == null)
        {
            return;
        }
        if (_checkGetRewardEnable(ei))
        {
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_003_ReqPickUpMail(_emailID));
        }
    }
    /// <summary>
    /// 全部领取邮件奖励
    /// </summary>
    public void getAllReward()
    {
        if (_m_lEmailInfoList == null)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*tip_norewards"));
            return;
        }
        for (int i = 0; i < _m_lEmailInfoList.Count; i++)
        {
            _m_eiEmailInfo = _m_lEmailInfoList[i];
            if (_m_eiEmailInfo == null)
            {
                continue;
            }
            if (!_m_eiEmailInfo.IsRewardEmail)
            {
                continue;
            }
            if (_m_eiEmailInfo.EmailState == WCGEmailState.UNREAD || //未读，可能有未知奖励
                !(_m_eiEmailInfo.EmailRewardGet)//已读未领取
             )
            {
                // One qualifying mail sends the single bulk claim request and ends the loop.
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_004_ReqQuickPickUpMail());
                return;
            }
        }
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*tip_norewards"));
    }
    /// <summary>
    /// 拉取所有邮件
    /// </summary>
    public void getAllMail()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_006_MaiOp.make_001_ReqMailList());
    }
    /// <summary>
    /// 全部领取奖励结果
    /// </summary>
    public void getAllRewardResult(List<long> _mailRewardIdList)
    {
        // A null list changes nothing and fires no callback.
        if (_mailRewardIdList == null)
        {
            return;
        }
        // Only mails that are present locally and still unread are subtracted from the unread count.
        foreach (long id in _mailRewardIdList.Distinct())
        {
            // Counting runs before removal, since removed mails can no longer be looked up;
            // Distinct stops a repeated id from subtracting twice.
            WCGEmailInfo ei = _getEmailInfo(id);
            if (ei != null && ei.EmailState == WCGEmailState.UNREAD)
            {
                _m_iNotReadEmailNum--;
            }
        }
        // Ids that are not in the local list are ignored here as well.
        removeEmailWithList(_mailRewardIdList);
        if (_m_aUnReadMailRemindAction != null)
        {
            _m_aUnReadMailRemindAction(_m_iNotReadEmailNum);
        }
    }
    /// <summary>
    /// 领取每封邮件的奖励
    /// </summary>
    public void getRewardResult(long _mailID)
    {
        WCGEmailInfo ei = _getEmailInfo(_mailID);
        if (ei == null)
        {
            return;
        }
        // The flag is set before the callback so the window sees the claimed state; the mail is
        // then removed without touching the unread counter.
        ei.EmailRewardGet = true;
        if (_m_aEmailRewardGetAction != null)
        {
            _m_aEmailRewardGetAction(ei);
        }
        removeEmail(_mailID);
    }
    /// <summary>
    /// A linear search that returns the first mail with the id, or null when none matches or the
    /// list is missing.
    /// </summary>
    private WCGEmailInfo _getEmailInfo(long _emailID)
    {
        if (_m_lEmailInfoList == null)
        {
            return null;
        }
        for (int i = 0; i < _m_lEmailInfoList.Count; i++)
        {
            _m_eiEmailInfo = _m_lEmailInfoList[i];
            if (_m_eiEmailInfo == null)
            {
                continue;
            }
            if (_m_eiEmailInfo.EmailID == _emailID)
            {
                return _m_eiEmailInfo;
            }
        }
        return null;
    }
}
