/*
 * Queues property types in the order they are reported and hands out each pending type once,
 * because a per-type flag marks it as pending and any repeats still in the queue are dropped when
 * popped.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using GarvaFen;

public class WCGPropertyChgRecorder
{
	private LinkedList<EWCGPropertyType> _m_lChgPropertyList;
	private List<bool> _m_lPropertyChgStatList;

	public WCGPropertyChgRecorder()
    {
		_m_lChgPropertyList = new LinkedList<EWCGPropertyType>();
        _m_lPropertyChgStatList = new List<bool>(new bool[WCGPropertyMgr.g_iPropertyCount]);
        for (int i = 0; i < WCGPropertyMgr.g_iPropertyCount; ++i)
        {
            _m_lPropertyChgStatList[i] = false;
        }
	}



	public void addPropertyChg(EWCGPropertyType _type)
    {
		_m_lPropertyChgStatList[(int)_type] = true;
		_m_lChgPropertyList.AddLast(_type);
	}

	public EWCGPropertyType popChgProperty ()
	{
		while(true)
        {
			if(_m_lChgPropertyList.Count <= 0)
            {
				return EWCGPropertyType.NONE;
			}

			EWCGPropertyType type = _m_lChgPropertyList.First.Value;
			_m_lChgPropertyList.RemoveFirst();
			// A type queued twice, for example A, B, A, pops as A and then B; the second A finds
			// its flag already cleared, so it is skipped and the call returns NONE.
			if(_m_lPropertyChgStatList[(int)type])
            {
				_m_lPropertyChgStatList[(int)type] = false;
				return type;
			}
		}
	}
}
