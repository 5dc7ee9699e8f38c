using System;

/// <summary>
/// Client data that the game server keeps for the player (one slot per EWCGClientDataType): it is
/// asked for once, read when it arrives, and saved back whole after each change.
/// </summary>
public abstract class _AWCGRemarkInfo
{
    private EWCGClientDataType _m_eDataType;
    private bool _m_bIsInit;
    private Action _m_dInitDoneDelegate;

    protected _AWCGRemarkInfo(EWCGClientDataType _dataType)
    {
        _m_eDataType = _dataType;
        _m_bIsInit = false;
    }

    public EWCGClientDataType dataType { get { return _m_eDataType; } }

    public bool isInit { get { return _m_bIsInit; } }

    /// <summary>
    /// _delegate runs once the data has arrived.
    /// </summary>
    public void regDelegate(Action _delegate)
    {
        _m_dInitDoneDelegate += _delegate;
    }

    public void sendRequest()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_011_ClientDataOp.make_001_ReqQueryClientData((int)_m_eDataType));
    }

    public void initData(byte[] _data)
    {
        _readData(_data);
        _m_bIsInit = true;
        Action done = _m_dInitDoneDelegate;
        _m_dInitDoneDelegate = null;
        if (done != null)
        {
            done();
        }
    }

    public void saveData()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_011_ClientDataOp.make_002_ReqSaveClientData((int)_m_eDataType, _makeData()));
    }

    protected abstract byte[] _makeData();
    protected abstract void _readData(byte[] _data);
}
