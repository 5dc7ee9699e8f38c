/*
 * Holds one in-game mail: id, title, sender, read state, send time, reward flags, and content
 * filled in later. The constructor turns nonzero time values into flags, the KeyFormatInfo setter
 * stores translated copies of the content parameters, and CompareTo orders mails for List.Sort
 * with unread mails first and newer mails first within each state.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 游戏内邮件info
/// </summary>
public class WCGEmailInfo : System.IComparable<WCGEmailInfo>
{
    /// <summary>
    /// 邮件id
    /// </summary>
    private long _m_lEmailID;
    /// <summary>
    /// 邮件标题
    /// </summary>
    private string _m_sEmailTitle;
   /// <summary>
   /// 发送者名字
   /// </summary>
    private string _m_sSenderName;
    /// <summary>
    /// 邮件内容key
    /// </summary>
    private string _m_sEmailInfoKey;
    /// <summary>
    /// 邮件状态
    /// </summary>
    private WCGEmailState _m_eEmailState;
    /// <summary>
    /// 邮件发送时间
    /// </summary>
    private long _m_lEmailSendTime;
    /// <summary>
    /// 邮件内容格式化信息列表
    /// </summary>
    private string[] _m_lKeyFormatInfo;
    /// <summary>
    /// 邮件附件是否被领取
    /// </summary>
    private bool _m_bEmailRewardGet;
    /// <summary>
    /// 奖励统一id列表
    /// </summary>
    private List<ItemData> _m_lUniformIDs;
    /// <summary>
    /// 是否是奖励邮件
    /// </summary>
    private bool _m_bIsRewardEmail;
    /// <summary>
    /// 构造邮件信息
    /// </summary>
    /// <param name="_emailID">邮件id</param>
    /// <param name="_EmailTitle">邮件标题</param>
    /// <param name="_senderName">发送者名字</param>
    public WCGEmailInfo(long _emailID,string _EmailTitle,string _senderName, long _emailState, long _emailSendTime, long _emailRewardGetTime, bool _isRewardMail)
    {
        // Content key, format parameters and reward list stay null here; they are set later
        // through their properties.
        _m_lEmailID = _emailID;
        _m_sEmailTitle = _EmailTitle;
        _m_sSenderName = _senderName;
        // Only a zero value counts as unread; e.g. 0 gives UNREAD and 1700 gives READ.
        _m_eEmailState = _emailState == 0 ? WCGEmailState.UNREAD : WCGEmailState.READ;//0表示未读,非0表示已读
        _m_lEmailSendTime = _emailSendTime;
        // Likewise, a nonzero pick-up value marks the attachment as taken.
        _m_bEmailRewardGet = _emailRewardGetTime == 0 ? false : true;
        _m_bIsRewardEmail = _isRewardMail;
    }
    /// <summary>
    /// 邮件id
    /// </summary>
    public long EmailID
    {
        get
        {
            return _m_lEmailID;
        }
    }
    /// <summary>
    /// 邮件内容key
    /// </summary>
    public string EmailInfoKey
    {
        get
        {
            return _m_sEmailInfoKey;
        }
        set
        {
            _m_sEmailInfoKey = value;
        }
    }
    /// <summary>
    /// 邮件状态
    /// </summary>
    public WCGEmailState EmailState
    {
        get
        {
            return _m_eEmailState;
        }
        set
        {
            // WCGEmailMgr.setEmailRead sets this to READ; changing it does not reorder any list,
            // so the owner has to sort again.
            _m_eEmailState = value;
        }
    }
    /// <summary>
    /// 邮件发送时间
    /// </summary>
    public long EmailSendTime
    {
        get
        {
            return _m_lEmailSendTime;
        }
    }
    /// <summary>
    /// 邮件内容格式化信息列表
    /// </summary>
    public string[] KeyFormatInfo
    {
        get
        {
            return _m_lKeyFormatInfo;
        }
        set
        {
            // The setter does not keep the given array; it builds a translated copy.
            _translateEmailKey(value);
        }
    }
    /// <summary>
    /// 邮件附件是否被领取
    /// </summary>
    public bool EmailRewardGet
    {
        get
        {
            return _m_bEmailRewardGet;
        }
        set
        {
            // Changing this flag affects neither the read state nor the ordering.
            _m_bEmailRewardGet = value;
        }
    }
    /// <summary>
    /// 邮件标题
    /// </summary>
    public string EmailTitle
    {
        get
        {
            return _m_sEmailTitle;
        }
    }
    /// <summary>
    /// 发送者名字
    /// </summary>
    public string SenderName
    {
        get
        {
            return _m_sSenderName;
        }
    }
    /// <summary>
    /// 奖励统一id列表
    /// </summary>
    public List<ItemData> UniformIDS
    {
        get
        {
            return _m_lUniformIDs;
        }
        set
        {
            // The list is replaced as a whole, not merged; setEmailRead assigns a new list each
            // time details arrive with a reward pack.
            _m_lUniformIDs = value;
        }
    }
    /// <summary>
    /// 是否是奖励邮件
    /// </summary>
    public bool IsRewardEmail
    {
        get
        {
            return _m_bIsRewardEmail;
        }
    }
    /// <summary>
    /// 翻译邮件内容key
    /// </summary>
    private void _translateEmailKey(string[] _strList)
    {
        // A null argument leaves the previous array in place.
        if (_strList == null)
        {
            return;
        }
        // The copy has the same length and order, with each entry replaced by the text
        // WCGTextTranslate returns for it as a key.
        _m_lKeyFormatInfo = new string[_strList.Length];
        for (int i = 0; i < _strList.Length; i++)
        {
            _m_lKeyFormatInfo[i] = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_strList[i]);
       
        }
    }
    /// <summary>
    /// 进行比较
    /// </summary>
    public int CompareTo(WCGEmailInfo other)
    {
        // Same state: the larger send time comes first, e.g. 200 before 100, and equal times
        // compare as 0. Different states: the unread mail comes first.
        if(EmailState == other.EmailState)
        {
            if (EmailSendTime > other.EmailSendTime)
            {
                return -1;
            }
            else if (EmailSendTime == other.EmailSendTime)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        return EmailState == WCGEmailState.UNREAD ? -1 : 1;
    }
}
