/*
 * Collects resource objects in a list, ignoring null and any object already held, and discards
 * every one of them when the container itself is discarded.
 */
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Holds any number of resource objects and discards them all with itself.
/// </summary>
public class ALResObjListContainer : _AALResObjContainer
{
    private List<_IALObjResObjInterface> _m_lResObjList = new List<_IALObjResObjInterface>();

    protected internal override void _addReObj(_IALObjResObjInterface _resObj)
    {
        if (null == _resObj || _m_lResObjList.Contains(_resObj))
        {
            return;
        }
        _m_lResObjList.Add(_resObj);
    }

    protected internal override void _removeResObj(_IALObjResObjInterface _resObj)
    {
        _m_lResObjList.Remove(_resObj);
    }

    public override void discard()
    {
        // The list is swapped for a new one before the loop, so if an object's discard calls back
        // into _removeResObj or _addReObj, it changes the fresh list and not the one being walked.
        List<_IALObjResObjInterface> list = _m_lResObjList;
        _m_lResObjList = new List<_IALObjResObjInterface>();
        for (int i = 0; i < list.Count; i++)
        {
            list[i].discard();
        }
    }
}
