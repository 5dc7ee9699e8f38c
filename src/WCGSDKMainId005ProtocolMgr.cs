/*
 * Wraps the utility calls to the SDK under main id 5: opening a URL, restarting, permissions,
 * local push, message callbacks, storage size and clearing notifications. Each req sends a sub id,
 * a reply handler object and an optional payload through connectUnityToSDK. Permission requests
 * park their callback in WCGSDKMainIdCallbackMgr under an integer id, which goes out in the
 * payload and comes back in retPermessions. The two storage queries instead keep one callback
 * field each, which the reply invokes and clears.
 */
using UnityEngine;
using System;

/// <summary>
/// 工具类第三方SDK协议id005
/// </summary>
public class WCGSDKMainId005ProtocolMgr : WCGSingleton<WCGSDKMainId005ProtocolMgr>
{
    /// <summary>
    /// Each storage query has one callback slot. A second query sent before the reply replaces the
    /// first caller's callback.
    /// </summary>
    Action<bool, long> m_dOnReqStorageSizeByPath = null;
    Action<bool, long> m_dOnReqStorageSize = null;
    /// <summary>
    /// 请求底层打开Url
    /// </summary>
    /// <param name="_url"></param>
    public void reqOpenURL(string _url)
    {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 1, new WCGSDK2GC_005_001_RetOpenUrl(),
                                                                    WCGGC2SDK_005_001_ReqOpenUrl.makeData(_url));
    }

    /// <summary>
    /// 返回打开Url
    /// </summary>
    /// <param name="isSuc"></param>
    public void retOpenUrl(bool isSuc)
    {
    }
    
    /// <summary>
    /// 请求重启应用
    /// </summary>
    public void reqReStartGame()
    {
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 2, new WCGSDK2GC_005_002_RetReStartGame(), null);
    }

    /// <summary>
    /// 返回重启应用
    /// </summary>
    /// <param name="isSuc"></param>
    public void retReStartGame(bool isSuc)
    {
    }
    
    /// <summary>
    /// 请求获取原生应用程序权限相关(主要是android6.0及以上的动态权限)
    /// </summary>
    /// <param name="_callback"></param>
    public void reqPermessions(string _permession, Action<bool> _callback)
    {
        // The callback is registered under an id instead of stored in a field, so several
        // permission requests can be pending at once.
        int callbackId = WCGSingleton<WCGSDKMainIdCallbackMgr>.instance.regCallback(_callback);
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 3, new WCGSDK2GC_005_003_RetPermessions(),
                                                                    WCGGC2SDK_005_003_ReqPermessions.makeData(_permession, callbackId));
    }

    /// <summary>
    /// 返回获取原生应用程序权限相关(主要是android6.0及以上的动态权限)
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_callbackId"></param>
    public void retPermessions(bool _isSuc ,int _callbackId)
    {
        // Ids of 0 or less are ignored, as is a null from the registry; only a registered id
        // reaches its callback.
        if (0 < _callbackId)
        {
            Action<bool> callback = WCGSingleton<WCGSDKMainIdCallbackMgr>.instance.popCallbackDealer(_callbackId);
            if (null != callback)
            {
                callback(_isSuc);
            }
        }
    }

    /// <summary>
    /// 请求打开消息推送
    /// </summary>
    /// <param name="_obj"></param>
    public void reqLocalPush(LANRARIALocalPushObj _obj)
    {
        // A null push object sends nothing.
        if (null == _obj)
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 4, new WCGSDK2GC_005_004_RetLocalPush(),
                                                                    WCGGC2SDK_005_004_ReqLocalPush.makeDate(_obj));
    }

    /// <summary>
    /// 返回打开消息推送
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retLocalPush(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求显示消息后的回调
    /// </summary>
    /// <param name="_eventId"></param>
    public void reqShowMsgCallBack(Int32 _eventId)
    {
        // Only -1 is skipped. Every other value, including other negatives, is sent as sub id 5.
        if (-1 == _eventId)
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 5, new WCGSDK2GC_005_005_RetShowMsgCallBack(),
                                                                    WCGGC2SDK_005_005_ReqShowMsgCallBack.makeData(_eventId));
    }

    /// <summary>
    /// 返回显示消息后的回调
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retShowMsgCallBack(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求获取存储空间大小通过路径(单位是字节)
    /// </summary>
    /// <param name="_path"></param>
    /// <param name="_callback"></param>
    public void reqStorageSizeByPath(string _path, Action<bool, long> _callback)
    {
        // A null or empty path returns before the callback is stored, so the caller is never
        // called back.
        if (string.IsNullOrEmpty(_path))
        {
            return;
        }

        this.m_dOnReqStorageSizeByPath = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 6, new WCGSDK2GC_005_006_RetStorageSizeByPath(),
                                                                    WCGGC2SDK_005_006_ReqStorageSizeByPath.makeData(_path));
    }

    /// <summary>
    /// 返回获取存储空间大小通过路径(单位是字节)
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_size"></param>
    public void retStorageSizeByPath(bool _isSuc, Int64 _size)
    {
        if (null != this.m_dOnReqStorageSizeByPath)
        {
            this.m_dOnReqStorageSizeByPath(_isSuc, _size);
            this.m_dOnReqStorageSizeByPath = null;
        }
    }

    /// <summary>
    /// 请求获取存储空间大小通过类型(单位是字节)
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_callback"></param>
    public void reqStorageSize(EWCGStorageSizeType _type, Action<bool, long> _callback)
    {
        // There is no argument check here; every call overwrites the slot and sends sub id 7.
        this.m_dOnReqStorageSize = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 7, new WCGSDK2GC_005_007_RetStorageSize(),
                                                                    WCGGC2SDK_005_007_ReqStorageSize.makeData(_type));
    }

    /// <summary>
    /// 返回获取存储空间大小通过类型(单位是字节)
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_size"></param>
    public void retStorageSize(bool _isSuc, Int64 _size)
    {
        if (null != this.m_dOnReqStorageSize)
        {
            this.m_dOnReqStorageSize(_isSuc, _size);
            this.m_dOnReqStorageSize = null;
        }
    }

    /// <summary>
    /// 请求清理Android状态栏通知
    /// </summary>
    public void reqClearAllLocalPush()
    {
        // No payload is sent.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 8, new WCGSDK2GC_005_008_RetClearAllLocalPush(), null);
    }

    /// <summary>
    /// 返回清理Android状态栏通知
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retClearAllLocalPush(bool _isSuc)
    {
    }

}
