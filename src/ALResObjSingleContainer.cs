/*
 * Keeps at most one resource object: adding a different one first discards the current one, and
 * removing only clears the slot when it names the object actually held.
 */
using GarvaFen;

/// <summary>
/// Holds one resource object: a new one discards the one held before.
/// </summary>
public class ALResObjSingleContainer : _AALResObjContainer
{
    private _IALObjResObjInterface _m_iResObj = null;

    protected internal override void _addReObj(_IALObjResObjInterface _resObj)
    {
        // Adding the object already held does nothing, so it is not discarded and then stored
        // again.
        if (_resObj == _m_iResObj)
        {
            return;
        }
        discard();
        _m_iResObj = _resObj;
    }

    protected internal override void _removeResObj(_IALObjResObjInterface _resObj)
    {
        if (_resObj == _m_iResObj)
        {
            _m_iResObj = null;
        }
    }

    public override void discard()
    {
        // The slot is cleared before discard runs, so a call back into this container from the
        // discarded object finds it empty.
        _IALObjResObjInterface resObj = _m_iResObj;
        _m_iResObj = null;
        if (null != resObj)
        {
            resObj.discard();
        }
    }
}
