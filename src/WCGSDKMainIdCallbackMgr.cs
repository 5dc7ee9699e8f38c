using System;
using System.Collections.Generic;

/// <summary>
/// Keeps the result handlers of SDK requests that carry their own callback id, until the SDK
/// answers with that id.
/// </summary>
public class WCGSDKMainIdCallbackMgr
{
    private int _m_iSerialize = 1;   // 0 stands for no handler
    private Dictionary<int, Action<bool>> _m_dicCallbackDic = new Dictionary<int, Action<bool>>();

    public int regCallback(Action<bool> _callback)
    {
        if (_callback == null)
        {
            return 0;
        }
        int serialize = _m_iSerialize++;
        _m_dicCallbackDic.Add(serialize, _callback);
        return serialize;
    }

    public Action<bool> popCallbackDealer(int _callbackId)
    {
        Action<bool> callback;
        if (!_m_dicCallbackDic.TryGetValue(_callbackId, out callback))
        {
            return null;
        }
        _m_dicCallbackDic.Remove(_callbackId);
        return callback;
    }
}
