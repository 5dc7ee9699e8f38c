/*
 * A timer with an id and an ordered list of nodes. tiggerTimer tries the nodes in order and stops
 * at the first one whose conditions pass, so at most one node's triggers run per call. read builds
 * a node from each "ab_n" child element and takes the id from the "timer_id" attribute.
 */
using System.Collections.Generic;
using System.Xml;

public class WCGABTimerRef
{
    private long _m_lTimerId;
    private List<WCGABTimerNodeRef> _m_lTimerNodeList;

    public long TimerId
    {
        get
        {
            return _m_lTimerId;
        }
    }
    public bool tiggerTimer(WCGAutoBattle _ab)
    {
        // Requires the node list to exist, which happens only after at least one "ab_n" child was
        // read.
        for (int i = 0; i < _m_lTimerNodeList.Count; ++i)
        {
            // The first node that fires ends the loop, so the order of the nodes in the XML
            // decides priority.
            if (_m_lTimerNodeList[i].tiggerTimer(_ab))
            {
                return true;
            }
        }
        return false;
    }

    public static WCGABTimerRef read(XmlNode _rootNode, LANRARIAAutoBattleRef _abObj)
    {
        WCGABTimerRef timerObj = new WCGABTimerRef();
        XMLCommonFunc.readXML(_rootNode, timerObj, (_obj, _node, _name) =>
        {
            if (_name.Equals("ab_n", System.StringComparison.OrdinalIgnoreCase))
            {
                WCGABTimerNodeRef timerNode = WCGABTimerNodeRef.read(_node, _abObj);
                if (timerNode != null)
                {
                    if (_obj._m_lTimerNodeList == null)
                    {
                        // Created lazily, so a timer without "ab_n" children keeps a null list.
                        _obj._m_lTimerNodeList = new List<WCGABTimerNodeRef>();
                    }
                    _obj._m_lTimerNodeList.Add(timerNode);
                }
                return true;
            }
            return false;
        }, 
        (_obj, _name, _value) =>
        {
            if (_name.Equals("timer_id", System.StringComparison.OrdinalIgnoreCase))
            {
                // long.Parse throws on a non-numeric id.
                _obj._m_lTimerId = long.Parse(_value);
            }
        }
        );
        return timerObj;
    }
}
