/*
 * Reads one auto-battle config from an XML string into top-level decision node trees, timers,
 * init-trigger groups and a run interval. dealAutoBattle tries the top-level trees in order until
 * one handles the pass, triggerTimer hands a timer id to the matching timer, and initAB fires the
 * init-trigger groups. The node serial counter lives here, so every node read for this config, at
 * any depth, gets a distinct number that findNode can look up.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
/// <summary>
/// Parsed auto-battle config shared by teams; per-team state lives in WCGAutoBattle.
/// </summary>
public class LANRARIAAutoBattleRef
{
	private long _m_lAutoBattleId;
	private List<WCGABTriggerInfo> _m_lABInitTriggerList;

    private List<LANRARIAAutoBattleNodeRef> _m_lAutoBattleNodeList;

    private List<WCGABTimerRef> _m_lABTimerList;

    /// <summary>
    /// Next serial to hand out; starts at 1 and only grows through makeNodeSerialize.
    /// </summary>
    private int _m_iABNodeSerializeMaker;

    /// <summary>
    /// Minimum gap in milliseconds between WCGAutoBattle.deal runs; 1000 unless the ab_interval
    /// attribute sets it.
    /// </summary>
    private long _m_dealInterval;
    public long DealInterval
    {
        get { return _m_dealInterval; }
    }

    public LANRARIAAutoBattleRef(long _abId)
    {
        _m_lAutoBattleId = _abId;
        _m_lABInitTriggerList = null;
        _m_lAutoBattleNodeList = null;
        _m_lABTimerList = null;
         _m_iABNodeSerializeMaker = 1;

         _m_dealInterval = 1000;
    }

    public long autoBattleId
    {
        get { return _m_lAutoBattleId; }
    }

    /// <summary>
    /// Reading this property has a side effect: it returns the current counter and then increments
    /// it, so two reads on a fresh config give 1, then 2.
    /// </summary>
    public int makeNodeSerialize
    {
        get
        {
            return _m_iABNodeSerializeMaker++; 
        }
    }

	public void initAB(WCGAutoBattle _ab)
	{
		// A config with no init_trigger elements has a null list here, and the static dealTrigger
		// returns at once.
		WCGABTriggerInfo.dealTrigger(_m_lABInitTriggerList, _ab);
	}

    /// <summary>
    /// Checks each top-level root, then its subtree through findChildNode, in list order; returns
    /// null when the config has no nodes or nothing matches.
    /// </summary>
    public LANRARIAAutoBattleNodeRef findNode(int _serialize)
    {
        if (null == _m_lAutoBattleNodeList)
        {
            return null;
        }

        LANRARIAAutoBattleNodeRef node = null;
        for (int i = 0; i < _m_lAutoBattleNodeList.Count; i++)
        {
            node = _m_lAutoBattleNodeList[i];
            if (null == node)
            {
                continue;
            }
            if (node.serialize == _serialize)
            {
                return node;
            }

            node = node.findChildNode(_serialize);
            if (null != node)
            {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// Top-level trees act as rules in priority order: the first whose dealAutoBattle returns true
    /// ends the pass, and false means no tree handled it.
    /// </summary>
    public bool dealAutoBattle(WCGAutoBattle _ab)
    {
        if (null == _m_lAutoBattleNodeList)
        {
            return false;
        }

        LANRARIAAutoBattleNodeRef node = null;
        for (int i = 0; i < _m_lAutoBattleNodeList.Count; i++)
        {
            node = _m_lAutoBattleNodeList[i];
            if (null == node)
            {
                continue;
            }

            if (node.dealAutoBattle(_ab))
            {
                return true;
            }
        }


        return false;
    }

    /// <summary>
    /// Linear search by TimerId; with duplicate ids only the first timer fires. Returns false when
    /// there are no timers or no id matches.
    /// </summary>
    public bool triggerTimer(WCGAutoBattle _ab, long _timerId)
    {
        if (null == _m_lABTimerList)
        {
            return false;
        }

        WCGABTimerRef timerRef = null;
        for (int i = 0; i < _m_lABTimerList.Count; i++)
        {
            timerRef = _m_lABTimerList[i];
            if (timerRef.TimerId == _timerId)
            {
                return timerRef.tiggerTimer(_ab);
            }
        }

        return false;
    }
    public static LANRARIAAutoBattleRef read(string _xmlStr, long _abId)
    {
        LANRARIAAutoBattleRef obj = new LANRARIAAutoBattleRef(_abId);
        XMLCommonFunc.readXML<LANRARIAAutoBattleRef>(_xmlStr, obj
        , delegate(LANRARIAAutoBattleRef _obj, XmlNode _node, string _name)
            {
                if (_name.Equals("ab_n", System.StringComparison.OrdinalIgnoreCase))
                {
                    // Passing the config lets nested reads share its serial counter.
                    LANRARIAAutoBattleNodeRef node = LANRARIAAutoBattleNodeRef.read(_node, obj);
                    if (node != null)
                    {
                        if (null == _obj._m_lAutoBattleNodeList)
                        {
                            _obj._m_lAutoBattleNodeList = new List<LANRARIAAutoBattleNodeRef>();
                        }
                        _obj._m_lAutoBattleNodeList.Add(node);
                    }

                    return true;
                }
                else if (_name.Equals("ab_t", System.StringComparison.OrdinalIgnoreCase))
                {
                    WCGABTimerRef timerRef = WCGABTimerRef.read(_node, obj);
                    if (null == _obj._m_lABTimerList)
                    {
                        _obj._m_lABTimerList = new List<WCGABTimerRef>();
                    }

                    _obj._m_lABTimerList.Add(timerRef);

                    return true;
                }
                else if (_name.Equals("init_trigger", System.StringComparison.OrdinalIgnoreCase))
                {
                    
                    if (null == _obj._m_lABInitTriggerList)
                    {
                        _obj._m_lABInitTriggerList = new List<WCGABTriggerInfo>();
                    }

                    _obj._m_lABInitTriggerList.Add(WCGABTriggerInfo.readTriggerInfo(_node, obj));
                    return true;
                }
                // Element names other than ab_n, ab_t and init_trigger yield false.
                return false;
            }
        , delegate(LANRARIAAutoBattleRef _obj, string _name, string _value)
            {
                if (_name.Equals("ab_id", System.StringComparison.OrdinalIgnoreCase))
                {
                    // long.Parse throws on a non-numeric value; a mismatch is only logged, and the
                    // id passed in is kept.
                    if (long.Parse(_value) != _abId)
                    {
                        Debug.LogError(string.Format("ab_id in xml file does not equals to resource id {0}", _abId));
                    }
                }
                else if (_name.Equals("ab_interval", System.StringComparison.OrdinalIgnoreCase))
                {

                    // Parsed as an int and widened to long, so a value outside int range throws.
                    _obj._m_dealInterval = int.Parse(_value);
                }

            }
        );
        return obj;
    }
}
