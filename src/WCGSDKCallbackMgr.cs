/*
 * Pairs each outgoing SDK request with its reply handler. regCallback stores a handler under a new
 * serial number and returns it. popCallbackDealer later takes the handler back out by that number,
 * so a serial is answered at most once. Serial 0 means no callback on both sides.
 */
using System.Collections.Generic;

public class WCGSDKCallbackMgr {

    private int _m_iSerialize;

    private Dictionary<int, _IWCGSDKCallbackDealer> _m_dicCallbackDic;


    public WCGSDKCallbackMgr() {
        // The count starts at 1 so that 0 stays free to mean "no callback".
        _m_iSerialize = 1;
        _m_dicCallbackDic = new Dictionary<int, _IWCGSDKCallbackDealer>();
    }

    /// <summary>
    /// 生成新回调序列号
    /// </summary>
    private int _makeNewSerialize {
        get {
            // Post-increment returns the current value and then advances it: the first call
            // returns 1 and the next returns 2.
            return _m_iSerialize++;
        }
    }

    /// <summary>
    /// 注册回调
    /// </summary>
    public int regCallback(_IWCGSDKCallbackDealer _callback) {
        if (_callback == null) {
            return 0;
        }

        int _serialize = _makeNewSerialize;
        // Dictionary.Add throws if this serial is still registered.
        _m_dicCallbackDic.Add(_serialize, _callback);

        return _serialize;
    }

    /// <summary>
    /// 按序列号取出回调
    /// </summary>
    public _IWCGSDKCallbackDealer popCallbackDealer(int _callbackSerialize) {
        if (_callbackSerialize == 0) {
            return null;
        }

        // An unknown serial, or one that was already popped, returns null rather than throwing.
        if (!_m_dicCallbackDic.ContainsKey(_callbackSerialize)) {
            return null;
        }

        // The entry is taken out, so the dictionary drops it after the reply.
        _IWCGSDKCallbackDealer _dealer = _m_dicCallbackDic[_callbackSerialize];
        _m_dicCallbackDic.Remove(_callbackSerialize);
        return _dealer;
    }
}
