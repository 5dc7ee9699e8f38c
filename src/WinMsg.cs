/*
 * Static front end for the WinMsg singleton: sending a WinMsgType, and registering or
 * unregistering its callbacks, all forward to the BaseSend methods of
 * WCGSingleton<WinMsg>.instance.
 */
using UnityEngine;
using GarvaFen;

public class WinMsg : BaseSend<WinMsgType, WinMsg>
{
    public static void SendMsg(WinMsgType _type, params object[] _objs)
    {
        WCGSingleton<WinMsg>.instance.BaseSendMsg(_type, _objs);
    }

    public static void RegisterMsg(WinMsgType _type, BroadcastCallBack _callback)
    {
        WCGSingleton<WinMsg>.instance.BaseRegisterMsg(_type, _callback);
    }

    public static void UnregisterMsg(WinMsgType _type, BroadcastCallBack _callback)
    {
        WCGSingleton<WinMsg>.instance.BaseUnregisterMsg(_type, _callback);
    }
}
