/*
 * Keeps a list of local pushes keyed by pushId and sends them to the platform through the protocol
 * manager. Entries come from the config table or from push, and a new entry replaces any with the
 * same id. One enable flag gates sending. Closing clears every scheduled push on the platform but
 * keeps the list. Reopening drops expired one-shot entries, then resends the rest.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// A plain record of one local push. All fields are public and filled by the constructor.
/// </summary>
public class LANRARIALocalPushObj {
    /// <summary>
    /// 本地推送编号
    /// </summary>
    public int pushId;
    /// <summary>
    /// 推送标题
    /// </summary>
    public string title;
    /// <summary>
    /// 推送内容
    /// </summary>
    public string content;
    /// <summary>
    /// 推送时间
    /// </summary>
    public DateTime pushTime;
    /// <summary>
    /// 推送重复开关
    /// </summary>
    public bool isRepeat;
    /// <summary>
    /// 推送间隔时间。秒
    /// </summary>
    public long repeatTime;
    /// <summary>
    /// 是否推送
    /// </summary>
    public bool isPush;

    public LANRARIALocalPushObj(int _pushId, string _title, string _content, DateTime _pushTime, bool _isRepeat, long _repeatTime, bool _isPush) {
        this.pushId = _pushId;
        this.title = _title;
        this.content = _content;
        this.pushTime = _pushTime;
        this.isRepeat = _isRepeat;
        this.repeatTime = _repeatTime;
        this.isPush = _isPush;
    }
}

public class WCGSDKAPILocalPushMgr : WCGSingleton<WCGSDKAPILocalPushMgr> {
    /// <summary>
    /// 本地推送消息列表
    /// </summary>
    private List<LANRARIALocalPushObj> _m_lLocalPushMsgList;

    /// <summary>
    /// 本地推送功能开关是否激活
    /// </summary>
    private bool _m_bLocalPushEnable = true;

    public WCGSDKAPILocalPushMgr() {
        _m_lLocalPushMsgList = new List<LANRARIALocalPushObj>();
    }


    /// <summary>
    /// 返回本地推送开关是否激活
    /// </summary>
    /// <returns></returns>
    public bool isEnable
    {
        get
        {
            return _m_bLocalPushEnable;
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers' changes affect what reopening resends.
    /// </summary>
    public List<LANRARIALocalPushObj> localPushList {
        get { return _m_lLocalPushMsgList; }
    }

    /// <summary>
    /// 读取WCG本地推送配置表
    /// </summary>
    public void loadLANRARIALocalPushRef() {
        WCGLocalPushRefObj _obj = null;
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.localPushMap.refList.Count; i++) {
            _obj = WCGSingleton<WCGRefCoreMgr>.instance.localPushMap.refList[i];
            if (_obj == null) {
                continue;
            }
            // Uses today's date with the configured time, e.g. 21:30:00 today, even if that time
            // has already passed.
            DateTime _time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, _obj.hour, _obj.minute, _obj.second);
            LANRARIALocalPushObj _pushObj = new LANRARIALocalPushObj(_obj.id, _obj.title, _obj.content, _time, _obj.isRepeat, _obj.repeatTime, _obj.isPush);
            // Loading only fills the list and sends nothing to the platform, even when enabled.
            _addLocalPushMsg(_pushObj);
        }
    }

    /// <summary>
    /// 添加或设置推送
    /// </summary>
    /// <param name="_obj"></param>
    public void push(LANRARIALocalPushObj _obj) {
        //如果推送对象为空，则返回
        if (_obj == null) {
            return;
        }
        //加入推送列表
        _addLocalPushMsg(_obj);
        //处理推送列表信息
        if (_m_bLocalPushEnable) {
            // While disabled, the entry waits in the list until openAllLocalPush sends it.
            _processLocalPushMsg(_obj);
        }
    }

    /// <summary>
    /// 关闭所有推送功能
    /// </summary>
    public void closeAllLocalPush() {
        // The early return means repeated calls send only one clear request.
        if (!_m_bLocalPushEnable) {
            return;
        }
        //关闭所有本地推送
        _m_bLocalPushEnable = false;

        //其他平台处理
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqClearAllLocalPush();
    }

    /// <summary>
    /// 开启所有推送功能
    /// </summary>
    public void openAllLocalPush() {
        // The early return means reopening while already open does not resend everything.
        if (_m_bLocalPushEnable) {
            return;
        }

        _m_bLocalPushEnable = true;

        //刷新缓存在推送列表中的消息
        _refreshLocalPushValidity();

        //处理推送列表信息
        if (_m_lLocalPushMsgList == null) {
            return;
        }
        for (int i = 0; i < _m_lLocalPushMsgList.Count; i++) {
            _processLocalPushMsg(_m_lLocalPushMsgList[i]);
        }
    }

    //添加推送消息
    private void _addLocalPushMsg(LANRARIALocalPushObj _obj) {
        if (_obj == null) {
            return;
        }
        //如果已经有这本推送，则移除掉
        for (int i = 0; i < _m_lLocalPushMsgList.Count; i++) {
            // Stops at the first match, e.g. pushing id 5 twice leaves one id-5 entry, moved to
            // the end.
            if (_obj.pushId == _m_lLocalPushMsgList[i].pushId) {
                _m_lLocalPushMsgList.RemoveAt(i);
                break;
            }
        }
        _m_lLocalPushMsgList.Add(_obj);
    }


    //处理本地推送消息
    private void _processLocalPushMsg(LANRARIALocalPushObj _obj) {
        //如果对象为空，则返回
        if (_obj == null) {
            return;
        }
        // The object is handed over as is, with no check that pushTime is still ahead.
        WCGSingleton<WCGSDKMainId005ProtocolMgr>.instance.reqLocalPush(_obj);
    }

    //刷新缓存在推送列表中的消息是否失效（已经过了推送时间的话，则会被清除掉）
    private void _refreshLocalPushValidity() {
        LANRARIALocalPushObj _tmpObj = null;
        //从后遍历，将失效的推送消息移除
        for (int i = _m_lLocalPushMsgList.Count - 1; i > -1; i--) {
            _tmpObj = _m_lLocalPushMsgList[i];
            if (_tmpObj == null) {
                continue;
            }
            // Expired repeating entries are kept with their old pushTime; only one-shot ones are
            // removed.
            if (_tmpObj.pushTime < DateTime.Now) {
                if (!_tmpObj.isRepeat) {
                    _m_lLocalPushMsgList.Remove(_tmpObj);
                    continue;
                } 
            }
        }
    }
}
