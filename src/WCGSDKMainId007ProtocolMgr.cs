/*
 * Controls the push SDK under main id 7: initialising it, turning push off or on, reading that
 * state, and setting an alias or tags. The three calls that take a delegate add it to a multicast
 * field with +=. The matching ret method invokes every attached delegate at once and clears the
 * field, but only when the reply reports success. The alias and tag requests send nothing for a
 * null or empty string and keep no callback.
 */
using UnityEngine;
using System;

/// <summary>
/// 推送相关第三方SDK协议id007
/// 协议定义在doc主目录下的平台接口文档 - SDK协议id变更日志
/// </summary>
public class WCGSDKMainId007ProtocolMgr : WCGSingleton<WCGSDKMainId007ProtocolMgr>
{
    //====================================成员变量================================
    private Action m_dInitSDKSuc = null;
    /// <summary>
    /// Because delegates are combined, several callers can wait on one reply and all run together.
    /// </summary>
    private Action<bool> m_dGetPushStop = null;
    private Action<bool> m_dSetPushStop = null;

    //====================================成员函数================================
    /// <summary>
    /// 请求初始化Push
    /// </summary>
    public void reqInitPushSDK(Action _delegate)
    {
        if (null != _delegate)
        {
            this.m_dInitSDKSuc += _delegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 1, new WCGSDK2GC_007_001_RetInitPushSDK(), null);
    }

    /// <summary>
    /// 返回初始化Push
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retInitPushSDK(bool _isSuc)
    {
        // Delegates run and are cleared only on success. Example: two reqInitPushSDK calls are
        // made and the first reply fails, so both delegates stay attached. When a later reply
        // succeeds, both run once.
        if (null != this.m_dInitSDKSuc && _isSuc)
        {
            this.m_dInitSDKSuc();
            this.m_dInitSDKSuc = null;
        }
    }

    /// <summary>
    /// 请求设置关闭/开启推送
    /// </summary>
    /// <param name="_isStop"></param>
    /// <param name="_delegate"></param>
    public void reqSetPushStop(bool _isStop, Action<bool> _delegate)
    {
        if (null != _delegate)
        {
            this.m_dSetPushStop += _delegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 2, new WCGSDK2GC_007_002_RetSetPushStop(), 
                                                                    WCGGC2SDK_007_002_ReqSetPushStop.makeData(_isStop));
    }

    /// <summary>
    /// 返回设置关闭/开启推送
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_isStop"></param>
    public void retSetPushStop(bool _isSuc, bool _isStop)
    {
        if (null != this.m_dSetPushStop && _isSuc)
        {
            // The callback receives the _isStop echoed in the reply, not the value passed to
            // reqSetPushStop.
            this.m_dSetPushStop(_isStop);
            this.m_dSetPushStop = null;
        }
    }

    /// <summary>
    /// 请求获取推送开启状态
    /// </summary>
    /// <param name="_delegate"></param>
    public void reqGetPushStop(Action<bool> _delegate)
    {
        if (null != _delegate)
        {
            this.m_dGetPushStop += _delegate;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 3, new WCGSDK2GC_007_003_RetGetPushStop(), null);
    }

    /// <summary>
    /// 返回获取推送开启状态
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_isStop"></param>
    public void retGetPushStop(bool _isSuc, bool _isStop)
    {
        if (null != this.m_dGetPushStop && _isSuc)
        {
            this.m_dGetPushStop(_isStop);
            this.m_dGetPushStop = null;
        }
    }

    /// <summary>
    /// 请求设置别名
    /// </summary>
    /// <param name="_alias"></param>
    public void reqSetAlias(string _alias)
    {
        // A null or empty alias returns without sending.
        if (string.IsNullOrEmpty(_alias))
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 4, new WCGSDK2GC_007_004_RetSetAlias(), 
                                                                    WCGGC2SDK_007_004_ReqSetAlias.makeData(_alias));
    }

    /// <summary>
    /// 返回设置别名
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retSetAlias(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求设置标签
    /// </summary>
    /// <param name="_tag"></param>
    public void reqSetTag(string _tag)
    {
        if (string.IsNullOrEmpty(_tag))
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 5, new WCGSDK2GC_007_005_RetSetTag(), 
                                                                    WCGGC2SDK_007_005_ReqSetTag.makeData(_tag));
    }

    /// <summary>
    /// 返回设置标签
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retSetTag(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求增加标签
    /// </summary>
    /// <param name="_tag"></param>
    public void reqAddTag(string _tag)
    {
        // The tag methods share this guard: a null or empty tag sends nothing.
        if (string.IsNullOrEmpty(_tag))
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 6, new WCGSDK2GC_007_006_RetAddTag(),
                                                                    WCGGC2SDK_007_006_ReqAddTag.makeData(_tag));
    }

    /// <summary>
    /// 返回增加标签
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retAddTag(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求删除单个tag
    /// </summary>
    /// <param name="_tag"></param>
    public void reqDeleteTag(string _tag)
    {
        if (string.IsNullOrEmpty(_tag))
        {
            return;
        }
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 7, new WCGSDK2GC_007_007_RetDeleteTag(),
                                                                    WCGGC2SDK_007_007_ReqDeleteTag.makeData(_tag));
    }

    /// <summary>
    /// 返回删除单个tag
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retDeleteTag(bool _isSuc)
    {
    }

    /// <summary>
    /// 请求清空绑定的所有tag
    /// </summary>
    public void reqClearAllTag()
    {
        // No payload is sent; the whole tag set is cleared by this one request.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(7, 8, new WCGSDK2GC_007_008_RetClearAllTag(), null);
    }

    /// <summary>
    /// 返回清空绑定的所有tag
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retClearAllTag(bool _isSuc)
    {
    }
}
