/*
 * Wraps the remote push service around the protocol manager. initSDK asks for a start. On success
 * the manager is marked initialized and the current stop state is queried. That query and
 * setIsPushStop both report into one private callback, which stores whether push is on. Alias and
 * tag calls pass straight through without checking isInit.
 */
using UnityEngine;

public class WCGSDKAPIJPushMgr : WCGSingleton<WCGSDKAPIJPushMgr>
{
    private bool _m_bIsInit = false;                    // 是否已初始化

    /// <summary>
    /// Stays false until a stop-state callback arrives, so getIsOpenPush reads false before init
    /// completes.
    /// </summary>
    private bool _m_bIsOpenJPush = false;               // 之前是否允许推送

    public bool isInit
    {
        get
        {
            return _m_bIsInit;
        }
    }


    public WCGSDKAPIJPushMgr()
    {
        _m_bIsInit = false;
    }


    public void initSDK()
    {
        // Only the success callback is passed, so a failed init leaves isInit false.
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqInitPushSDK(_onInitSDKSucCallBack);
    }

    public bool getIsOpenPush()
    {
        return _m_bIsOpenJPush;
    }

    public void setIsPushStop(bool _isStop)
    {
        //成功后回调设置_m_bIsOpenJPush
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqSetPushStop(_isStop, _setIsPushStop);
    }

    public void setAlias(string _alias)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqSetAlias(_alias);
    }

    public void setTag(string _tag)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqSetTag(_tag);
    }

    public void addTag(string _tag)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqAddTag(_tag);
    }

    public void deleteTag(string _tag)
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqDeleteTag(_tag);
    }

    public void clearAllTag()
    {
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqClearAllTag();
    }


    private void _onInitSDKSucCallBack()
    {
        _m_bIsInit = true;

        //初始化成功后，获取是否接受推送消息
        WCGSingleton<WCGSDKMainId007ProtocolMgr>.instance.reqGetPushStop(_setIsPushStop);
    }


    //设置是否进行推送
    private void _setIsPushStop(bool _isStop)
    {
        // Inverts the flag: stop true means push is off, e.g. false from the SDK sets it on.
        _m_bIsOpenJPush = !_isStop;
    }
}
