/*
 * Client-side state of the player's own guild, layered over the common guild info. It keeps
 * member, apply, chat, donation request and donation log lists; the set methods rebuild them from
 * server lists, and the add, remove and update methods patch them. The constructor registers three
 * handlers: card chip changes and resource count changes refresh donation request states, while
 * the UPDATE message drives two countdowns, one for the daily sign reset and one for the cooldown
 * before another donation request. Both countdowns store an absolute deadline in whole seconds of
 * Time.realtimeSinceStartup. getNewDonateNoticeList turns donation logs newer than the last seen
 * log time into one notice per card.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGuildInfo : WCGCommonGuildInfo
{
    /// <summary>
    /// The three timing values are turned into deadlines and flags first. The five lists are
    /// created before any handler is registered, so the chip and resource handlers always have a
    /// request list to walk.
    /// </summary>
    public WCGGuildInfo(Common.Common_GuildInfo _info, bool _isDailySigned, int _nextSignedReaminSec, int _lastDonateLogTime, int _reqDonateCDDoneTime) : base(_info)
    {
        this.setDailySignState(_isDailySigned, _nextSignedReaminSec);
        this.setLastDonateLogTime(_lastDonateLogTime);
        this.setDoneSendDonateReqCD(_reqDonateCDDoneTime);
        this._m_lMemberList = new global::System.Collections.Generic.List<WCGGuildMemberInfo>();
        this._m_lApplyList = new global::System.Collections.Generic.List<WCGGuildApplyInfo>();
        this._m_lChatList = new global::System.Collections.Generic.List<WCGGuildChatInfo>();
        this._m_lDonateReqInfoList = new global::System.Collections.Generic.List<WCGGuildDonateReqInfo>();
        this._m_lDonateLogList = new global::System.Collections.Generic.List<WCGGuildDonateLog>();
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, new BroadcastCallBack(this._onCardChipChanged));
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += new global::System.Action<EWCGCurrency, long, long>(this._onResourceCountChg);
        WinMsg.RegisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(this._onUpdate));
    }

    public global::System.Collections.Generic.List<WCGGuildMemberInfo> memberList
    {
        get
        {
            return this._m_lMemberList;
        }
    }

    public global::System.Collections.Generic.List<WCGGuildApplyInfo> applyList
    {
        get
        {
            return this._m_lApplyList;
        }
    }

    public global::System.Collections.Generic.List<WCGGuildChatInfo> chatList
    {
        get
        {
            return this._m_lChatList;
        }
    }

    public global::System.Collections.Generic.List<WCGGuildDonateReqInfo> donateReqList
    {
        get
        {
            return this._m_lDonateReqInfoList;
        }
    }

    public global::System.Collections.Generic.List<WCGGuildDonateLog> donateLogList
    {
        get
        {
            return this._m_lDonateLogList;
        }
    }

    /// <summary>
    /// Counts the local member list rather than a value from the common guild info, so it only
    /// reflects members loaded through setMemberList or addMember.
    /// </summary>
    public override int memberCount
    {
        get
        {
            return this._m_lMemberList.Count;
        }
    }

    public EWCGGuildPost guildPost
    {
        get
        {
            return this._m_eGuildPost;
        }
    }

    public bool isDailySigned
    {
        get
        {
            return this._m_bIsDailySigned;
        }
    }

    public long leftSendDonateReqCDTime
    {
        get
        {
            return this._m_lLeftSendDonateReqCDTime;
        }
    }

    /// <summary>
    /// Only logs with a time tag strictly greater than the last seen log time count as new. Example
    /// with last time 90 and logs (card 7, uid 1, count 2, tag 100), (card 7, uid 2, count 1, tag
    /// 110) and (card 7, uid 1, count 3, tag 120): the result is one notice for card 7, with uid 1
    /// at 5, uid 2 at 1, a total of 6 and time tag 120.
    /// </summary>
    public global::System.Collections.Generic.List<WCGGuildDonateLogNotice> getNewDonateNoticeList()
    {
        global::System.Collections.Generic.Dictionary<long, WCGGuildDonateLogNotice> noticeByCardId = new global::System.Collections.Generic.Dictionary<long, WCGGuildDonateLogNotice>();
        WCGGuildDonateLog donateLog = null;
        WCGGuildDonateLogNotice notice = null;
        WCGGuildDonateLogCollect collect = null;
        for (int i = 0; i < this._m_lDonateLogList.Count; i++)
        {
            donateLog = this._m_lDonateLogList[i];
            if (donateLog != null)
            {
                if (donateLog.timeTag > this._m_iLastDonateLogTime)
                {
                    if (!noticeByCardId.ContainsKey(donateLog.cardId))
                    {
                        noticeByCardId.Add(donateLog.cardId, new WCGGuildDonateLogNotice(donateLog.cardId));
                    }

                    notice = noticeByCardId[donateLog.cardId];
                    collect = notice.getDonateLogCollect(donateLog.donateUID);
                    if (collect == null)
                    {
                        collect = new WCGGuildDonateLogCollect(donateLog.cardId, donateLog.donateUID, donateLog.donateName, donateLog.count);
                        notice.addLogCollect(collect);
                    }
                    else
                    {
                        // addLogCollect only adds to the total when a donor is first inserted, so
                        // for a repeat donor both the donor's count and the notice total must be
                        // raised here.
                        collect.count += donateLog.count;
                        notice.totalCount += donateLog.count;
                    }

                    notice.recoredTimeLog(donateLog.timeTag);
                }
            }
        }

        // The order follows the dictionary's enumeration of its values, not time or card id.
        return new global::System.Collections.Generic.List<WCGGuildDonateLogNotice>(noticeByCardId.Values);
    }

    /// <summary>
    /// The lists are cleared rather than replaced, so references obtained earlier from memberList
    /// and the other getters now see empty lists. Resetting the sign state also broadcasts
    /// ON_GUILD_DAILY_SIGN.
    /// </summary>
    public override void reset()
    {
        base.reset();
        this._m_eGuildPost = EWCGGuildPost.MEMBER;
        this._resetDailySignState();
        this._m_fDoneSendDonateReqCDTime = 0L;
        this._m_lMemberList.Clear();
        this._m_lApplyList.Clear();
        this._m_lChatList.Clear();
        this._m_lDonateReqInfoList.Clear();
        this._m_lDonateLogList.Clear();
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, new BroadcastCallBack(this._onCardChipChanged));
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= new global::System.Action<EWCGCurrency, long, long>(this._onResourceCountChg);
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(this._onUpdate));
    }

    /// <summary>
    /// Marks the player unsigned, stops the sign countdown and notifies listeners.
    /// </summary>
    private void _resetDailySignState()
    {
        this._m_bIsDailySigned = false;
        this._m_lNextSignRemainSec = 0L;
        this._m_bIsStopNextSignRemainTime = true;
        WinMsg.SendMsg(WinMsgType.ON_GUILD_DAILY_SIGN, new object[0]);
    }

    /// <summary>
    /// Turns a server-relative wait into an absolute deadline. Example: 3600 seconds at a realtime
    /// of 250.7 gives 3600 + 250 = 3850, since the cast truncates. The countdown in
    /// _onUpdateDailySignRemainTime only runs while the player is signed. Every call broadcasts
    /// ON_GUILD_DAILY_SIGN.
    /// </summary>
    public void setDailySignState(bool _isDailySigned, int _nextSignedReaminSec)
    {
        this._m_bIsDailySigned = _isDailySigned;
        this._m_lNextSignRemainSec = (long)_nextSignedReaminSec + (long)Time.realtimeSinceStartup;
        this._m_bIsStopNextSignRemainTime = false;
        WinMsg.SendMsg(WinMsgType.ON_GUILD_DAILY_SIGN, new object[0]);
    }

    public WCGGuildDonateReqInfo getDonateReqInfoByReqId(long _reqId)
    {
        WCGGuildDonateReqInfo donateReq = null;
        for (int i = 0; i < this._m_lDonateReqInfoList.Count; i++)
        {
            donateReq = this._m_lDonateReqInfoList[i];
            if (donateReq != null)
            {
                if (donateReq.reqId == _reqId)
                {
                    return donateReq;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first request made by the player with this uid, or null if there is none.
    /// </summary>
    public WCGGuildDonateReqInfo getDonateReqInfoByReqPlayeUId(long _uId)
    {
        WCGGuildDonateReqInfo donateReq = null;
        for (int i = 0; i < this._m_lDonateReqInfoList.Count; i++)
        {
            donateReq = this._m_lDonateReqInfoList[i];
            if (donateReq != null)
            {
                if (donateReq.reqPlayer.uId == _uId)
                {
                    return donateReq;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Matches logs by request id and returns only the first one, even when a request has several
    /// logs.
    /// </summary>
    public WCGGuildDonateLog getDonateLogInfo(long _reqId)
    {
        WCGGuildDonateLog donateLog = null;
        for (int i = 0; i < this._m_lDonateLogList.Count; i++)
        {
            donateLog = this._m_lDonateLogList[i];
            if (donateLog != null)
            {
                if (donateLog.reqId == _reqId)
                {
                    return donateLog;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// True as soon as any non-null request from another player reports that a donation is
    /// possible. The player's own requests are skipped.
    /// </summary>
    public bool isPlayerCanDonateCard()
    {
        if (this._m_lDonateReqInfoList == null)
        {
            return false;
        }

        WCGGuildDonateReqInfo donateReq = null;
        for (int i = 0; i < this._m_lDonateReqInfoList.Count; i++)
        {
            donateReq = this._m_lDonateReqInfoList[i];
            if (donateReq != null)
            {
                if (!WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(donateReq.reqPlayer.uId))
                {
                    if (donateReq.isPlayerCanDonate(false))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public void setGuild(Common.Common_GuildInfo _data)
    {
        this.setCommonGuild(_data);
    }

    /// <summary>
    /// A null list leaves the current members untouched rather than clearing them. Null entries are
    /// dropped, and the result is sorted with WCGGuildMemberInfo's own ordering.
    /// </summary>
    public void setMemberList(global::System.Collections.Generic.List<Common.Common_GuildMemberInfo> _memberList)
    {
        if (_memberList == null)
        {
            return;
        }

        this._m_lMemberList.Clear();
        Common.Common_GuildMemberInfo memberData = null;
        for (int i = 0; i < _memberList.Count; i++)
        {
            memberData = _memberList[i];
            if (memberData != null)
            {
                this._m_lMemberList.Add(new WCGGuildMemberInfo(memberData));
            }
        }

        this._m_lMemberList.Sort();
    }

    /// <summary>
    /// Same replace-on-non-null rule as setMemberList, but the apply list keeps the server order.
    /// </summary>
    public void setApplyList(global::System.Collections.Generic.List<Common.Common_GuildApplyInfo> _applyList)
    {
        if (_applyList == null)
        {
            return;
        }

        this._m_lApplyList.Clear();
        Common.Common_GuildApplyInfo applyData = null;
        for (int i = 0; i < _applyList.Count; i++)
        {
            applyData = _applyList[i];
            if (applyData != null)
            {
                this._m_lApplyList.Add(new WCGGuildApplyInfo(applyData));
            }
        }
    }

    /// <summary>
    /// Replaces the chat list and sorts it with WCGGuildChatInfo's ordering. addChat keeps that
    /// ordering by sorting again after each append.
    /// </summary>
    public void setChatList(global::System.Collections.Generic.List<Common.Common_GuildChatInfo> _chatList)
    {
        if (_chatList == null)
        {
            return;
        }

        this._m_lChatList.Clear();
        Common.Common_GuildChatInfo chatData = null;
        for (int i = 0; i < _chatList.Count; i++)
        {
            chatData = _chatList[i];
            if (chatData != null)
            {
                this._m_lChatList.Add(new WCGGuildChatInfo(chatData));
            }
        }

        this._m_lChatList.Sort();
    }

    /// <summary>
    /// Only refreshes members already in the list, matched by uid. Unknown uids are ignored, and
    /// nothing is added or removed.
    /// </summary>
    public void updateMembers(global::System.Collections.Generic.List<Common.Common_GuildMemberInfo> _dataList)
    {
        if (_dataList == null)
        {
            return;
        }

        WCGGuildMemberInfo member = null;
        Common.Common_GuildMemberInfo memberData = null;
        for (int i = 0; i < _dataList.Count; i++)
        {
            memberData = _dataList[i];
            if (memberData != null)
            {
                member = this.getMemberInfo(memberData.getUid());
                if (member != null)
                {
                    member.setMember(memberData);
                }
            }
        }
    }

    /// <summary>
    /// Appends at the end without sorting, unlike setMemberList.
    /// </summary>
    public void addMember(Common.Common_GuildMemberInfo _memberInfo)
    {
        if (_memberInfo == null)
        {
            return;
        }

        this._m_lMemberList.Add(new WCGGuildMemberInfo(_memberInfo));
    }

    public void removeMember(long _uid)
    {
        WCGGuildMemberInfo member = null;
        for (int i = 0; i < this._m_lMemberList.Count; i++)
        {
            member = this._m_lMemberList[i];
            if (member != null)
            {
                if (member.uId == _uid)
                {
                    this._m_lMemberList.RemoveAt(i);
                }
            }
        }
    }

    public void addApply(Common.Common_GuildApplyInfo _apply)
    {
        if (_apply == null)
        {
            return;
        }

        this._m_lApplyList.Add(new WCGGuildApplyInfo(_apply));
    }

    public void removeApply(long _sId)
    {
        WCGGuildApplyInfo apply = null;
        for (int i = 0; i < this._m_lApplyList.Count; i++)
        {
            apply = this._m_lApplyList[i];
            if (apply != null)
            {
                if (apply.sId == _sId)
                {
                    this._m_lApplyList.RemoveAt(i);
                }
            }
        }
    }

    public void addChat(Common.Common_GuildChatInfo _chatInfo)
    {
        if (_chatInfo == null)
        {
            return;
        }

        this._m_lChatList.Add(new WCGGuildChatInfo(_chatInfo));
        this._m_lChatList.Sort();
    }

    public WCGGuildMemberInfo getMemberInfo(long _uId)
    {
        WCGGuildMemberInfo member = null;
        for (int i = 0; i < this._m_lMemberList.Count; i++)
        {
            member = this._m_lMemberList[i];
            if (member != null)
            {
                if (member.uId == _uId)
                {
                    return member;
                }
            }
        }

        return null;
    }

    public void setGuildPost(EWCGGuildPost _guildPost)
    {
        if (this._m_eGuildPost == _guildPost)
        {
            return;
        }

        this._m_eGuildPost = _guildPost;
    }

    /// <summary>
    /// Replaces the request list in the server's order. A null list leaves it unchanged.
    /// </summary>
    public void setDonateReqInfoList(global::System.Collections.Generic.List<Common.Common_GuildReqDonateInfo> _donateReqList)
    {
        if (_donateReqList == null)
        {
            return;
        }

        this._m_lDonateReqInfoList.Clear();
        for (int i = 0; i < _donateReqList.Count; i++)
        {
            this._m_lDonateReqInfoList.Add(new WCGGuildDonateReqInfo(_donateReqList[i]));
        }
    }

    /// <summary>
    /// Replaces all logs. The new-notice grouping then depends on their time tags compared with the
    /// last seen log time.
    /// </summary>
    public void setDonateLogList(global::System.Collections.Generic.List<Common.Common_GuildDonateInfo> _donateLogList)
    {
        if (_donateLogList == null)
        {
            return;
        }

        this._m_lDonateLogList.Clear();
        for (int i = 0; i < _donateLogList.Count; i++)
        {
            this._m_lDonateLogList.Add(new WCGGuildDonateLog(_donateLogList[i]));
        }
    }

    /// <summary>
    /// Upsert by request id: an unknown id is appended as a new entry, a known one is refreshed in
    /// place, and either way the stored entry is returned.
    /// </summary>
    public WCGGuildDonateReqInfo onUpdateDonateReqInfo(Common.Common_GuildReqDonateInfo _guildReqDonate)
    {
        if (_guildReqDonate == null)
        {
            return null;
        }

        WCGGuildDonateReqInfo donateReq = this.getDonateReqInfoByReqId(_guildReqDonate.getId());
        if (donateReq == null)
        {
            donateReq = new WCGGuildDonateReqInfo(_guildReqDonate);
            this._m_lDonateReqInfoList.Add(donateReq);
        }
        else
        {
            donateReq.refreshReqInfo(_guildReqDonate);
        }

        return donateReq;
    }

    /// <summary>
    /// The removal message, carrying the request id as its only argument, is sent only when the
    /// request was found.
    /// </summary>
    public void removeDonateReq(long _reqId)
    {
        WCGGuildDonateReqInfo donateReqInfoByReqId = this.getDonateReqInfoByReqId(_reqId);
        if (donateReqInfoByReqId == null)
        {
            return;
        }

        this._m_lDonateReqInfoList.Remove(donateReqInfoByReqId);
        WinMsg.SendMsg(WinMsgType.ON_REMOVE_GUILD_DONATE_REQ, new object[]
        {
            donateReqInfoByReqId.reqId
        });
    }

    /// <summary>
    /// A log for an unknown request is dropped. Every accepted log is forwarded to its request, but
    /// it joins the guild's log list only when the request belongs to the player, which feeds
    /// getNewDonateNoticeList.
    /// </summary>
    public void onRetGuildDonateLog(Common.Common_GuildDonateInfo _donateLog)
    {
        if (_donateLog == null)
        {
            return;
        }

        WCGGuildDonateReqInfo donateReq = this.getDonateReqInfoByReqId(_donateLog.getReqId());
        if (donateReq == null)
        {
            return;
        }

        donateReq.onAddNewDonateLog(_donateLog);
        if (donateReq.isPlayerSelf)
        {
            this._m_lDonateLogList.Add(new WCGGuildDonateLog(_donateLog));
        }
    }

    /// <summary>
    /// Sets the threshold used by getNewDonateNoticeList; only logs tagged later than this count as
    /// new.
    /// </summary>
    public void setLastDonateLogTime(int _lastDonateLogTime)
    {
        if (this._m_iLastDonateLogTime == _lastDonateLogTime)
        {
            return;
        }

        this._m_iLastDonateLogTime = _lastDonateLogTime;
    }

    /// <summary>
    /// Example: 30 seconds at a realtime of 100.9 gives a deadline of 130 and a remaining time of
    /// 30. Because the remaining time is set at once, isCanSendDonateReq is false immediately for
    /// any positive wait and true for zero.
    /// </summary>
    public void setDoneSendDonateReqCD(int _nextDonateReqRemainSec)
    {
        this._m_fDoneSendDonateReqCDTime = (long)Time.realtimeSinceStartup + (long)_nextDonateReqRemainSec;
        this._m_lLeftSendDonateReqCDTime = (long)_nextDonateReqRemainSec;
        this._m_bIsStopSendDonateReqCDTime = false;
    }

    /// <summary>
    /// Gives 0, 1 or 2: one for being able to send a request, and one for being able to donate to
    /// someone else's request.
    /// </summary>
    public int getDonateRedTipNum()
    {
        int count = 0;
        if (this.isCanSendDonateReq())
        {
            count++;
        }

        if (this.isPlayerCanDonateCard())
        {
            count++;
        }

        return count;
    }

    public bool isCanSendDonateReq()
    {
        return this._m_lLeftSendDonateReqCDTime <= 0L;
    }

    /// <summary>
    /// The card id is read from the third message argument and unboxed as long. Only requests for
    /// that card are refreshed.
    /// </summary>
    private void _onCardChipChanged(params object[] objs)
    {
        long cardId = (long)objs[2];
        for (int i = 0; i < this._m_lDonateReqInfoList.Count; i++)
        {
            WCGGuildDonateReqInfo donateReq = this._m_lDonateReqInfoList[i];
            if (donateReq != null)
            {
                if (donateReq.reqCardId == cardId)
                {
                    donateReq.refreshDonateReqState();
                }
            }
        }
    }

    /// <summary>
    /// Any currency change refreshes every request, whatever the currency type or values.
    /// </summary>
    private void _onResourceCountChg(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        for (int i = 0; i < this._m_lDonateReqInfoList.Count; i++)
        {
            this._m_lDonateReqInfoList[i].refreshDonateReqState();
        }
    }

    private void _onUpdate(params object[] _objs)
    {
        this._onUpdateDailySignRemainTime();
        this._onUpdateSendDonateReqCD();
    }

    /// <summary>
    /// Counts down only while the player is signed and the countdown is running. Example: with a
    /// deadline of 3850 and a realtime of 3850.2, the remaining time is 0, so the state resets to
    /// unsigned and listeners are notified.
    /// </summary>
    private void _onUpdateDailySignRemainTime()
    {
        if (!this._m_bIsDailySigned)
        {
            return;
        }

        if (this._m_bIsStopNextSignRemainTime)
        {
            return;
        }

        this._m_lLeftNextSignRemainTime = this._m_lNextSignRemainSec - (long)Time.realtimeSinceStartup;
        if (this._m_lLeftNextSignRemainTime <= 0L)
        {
            this._resetDailySignState();
        }
    }

    /// <summary>
    /// Once the remaining time reaches zero or less, the flag stops further updates. The last value
    /// then stays at zero or below, so isCanSendDonateReq stays true until a new cooldown is set.
    /// </summary>
    private void _onUpdateSendDonateReqCD()
    {
        if (this._m_bIsStopSendDonateReqCDTime)
        {
            return;
        }

        this._m_lLeftSendDonateReqCDTime = this._m_fDoneSendDonateReqCDTime - (long)Time.realtimeSinceStartup;
        if (this._m_lLeftSendDonateReqCDTime <= 0L)
        {
            this._m_bIsStopSendDonateReqCDTime = true;
        }
    }

    private global::System.Collections.Generic.List<WCGGuildMemberInfo> _m_lMemberList;

    private global::System.Collections.Generic.List<WCGGuildApplyInfo> _m_lApplyList;

    private global::System.Collections.Generic.List<WCGGuildChatInfo> _m_lChatList;

    private EWCGGuildPost _m_eGuildPost;

    /// <summary>
    /// Time tag of the last donation log already seen; it is compared against each log's timeTag.
    /// </summary>
    private int _m_iLastDonateLogTime;

    private bool _m_bIsDailySigned;

    /// <summary>
    /// An absolute deadline in realtime seconds, not a remaining count.
    /// </summary>
    private long _m_lNextSignRemainSec;

    /// <summary>
    /// Remaining seconds until the sign state resets, recomputed on each update while the countdown
    /// runs.
    /// </summary>
    private long _m_lLeftNextSignRemainTime;

    private bool _m_bIsStopNextSignRemainTime;

    /// <summary>
    /// The absolute cooldown deadline in whole realtime seconds. Subtracting the current realtime
    /// gives the remaining cooldown.
    /// </summary>
    private long _m_fDoneSendDonateReqCDTime;

    private long _m_lLeftSendDonateReqCDTime;

    private global::System.Collections.Generic.List<WCGGuildDonateReqInfo> _m_lDonateReqInfoList;

    private global::System.Collections.Generic.List<WCGGuildDonateLog> _m_lDonateLogList;

    /// <summary>
    /// Starts as true so no cooldown countdown runs until setDoneSendDonateReqCD starts one.
    /// </summary>
    private bool _m_bIsStopSendDonateReqCDTime = true;
}
