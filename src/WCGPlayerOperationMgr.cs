/*
 * Keeps each issued player operation in a map keyed by its serial, passes each new one to the
 * battle stage, and routes the server's success or failure reply for a serial to that operation's
 * Success or Fail. Entries leave the map only through Clear, so until then a serial already
 * registered is ignored by AddOperation.
 */
using System.Collections.Generic;

public class WCGPlayerOperationMgr : WCGSingleton<WCGPlayerOperationMgr>
{
    private Dictionary<long, _AWCGPlayerOperation> _m_lOperationMap = new Dictionary<long, _AWCGPlayerOperation>();

    public void AddOperation(_AWCGPlayerOperation _operation)
    {
        if (_operation == null || _m_lOperationMap.ContainsKey(_operation.Serialize))
        {
            return;
        }

        _m_lOperationMap[_operation.Serialize] = _operation;
        _AWCGGStageBattle.instance.DoPlayerOperation(_operation);
    }

    public void Fail(long _operationSid)
    {
        _AWCGPlayerOperation _operation = null;
        if (!_m_lOperationMap.TryGetValue(_operationSid, out _operation))
        {
            return;
        }
        _operation.Fail();
    }

    public void Success(long _operationSid)
    {
        _AWCGPlayerOperation _operation = null;
        if (!_m_lOperationMap.TryGetValue(_operationSid, out _operation))
        {
            return;
        }
        _operation.Success();
    }

    public void Clear()
    {
        _m_lOperationMap.Clear();
    }

}
