/*
 * Builds a tree of auto-battle decision nodes from XML and walks it to pick one action per pass.
 * Each node runs its pre-triggers, then stops unless its condition group is enabled, then offers
 * the pass to its children in order, and runs its own action only if no child reports success.
 * Every node in the tree takes a serial number from the owning config's counter while it is read,
 * and findChildNode searches by that number.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
public class LANRARIAAutoBattleNodeRef 
{
    /// <summary>
    /// Unique number handed out by the owning LANRARIAAutoBattleRef during read, used by findNode
    /// to look nodes up.
    /// </summary>
    private int _m_iSerialize;
   
    //通过参数判断是否出发本条配置.. null则直接通过
    private WCGABConditionGroupObj _m_lAIConditionGroupList;

    private _AWCGBasicABAction _m_aaActionInfo;

    private List<LANRARIAAutoBattleNodeRef> _m_lChildNodeList;

    private List<WCGABTriggerObj> _m_lActionPreTriggerList;
    private List<WCGABTriggerObj> _m_lActionDoneTriggerList;


    public LANRARIAAutoBattleNodeRef(int _serialize)
    {
        _m_iSerialize = _serialize;
        _m_lAIConditionGroupList = null;
        _m_aaActionInfo = null;
        _m_lChildNodeList = null;
        _m_lActionPreTriggerList = null;
        _m_lActionDoneTriggerList = null;
    }

   
    public int serialize
    {
        get { return _m_iSerialize; }
    }

    /// <summary>
    /// Depth-first search: each child is checked, then its whole subtree, before the next child, so
    /// the first match in list order is returned; null when there are no children or nothing
    /// matches.
    /// </summary>
    public LANRARIAAutoBattleNodeRef findChildNode(int _serialize)
    {

        if (null != _m_lChildNodeList)
        {
            LANRARIAAutoBattleNodeRef node = null;
            for (int i = 0; i < _m_lChildNodeList.Count; i++)
            {
                node = _m_lChildNodeList[i];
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
        }

        return null;
    }

	/// <summary>
	/// Returns true when this node or one of its descendants handled the pass, which makes the
	/// caller skip later siblings.
	/// </summary>
	public bool dealAutoBattle(WCGAutoBattle _ab)
	{
		if (null == _ab)
		{
			return false;
		}

        // Pre-triggers fire before the condition check, so they run on every visit, even when the
        // node then turns out to be disabled.
        WCGSingleton<WCGABTriggerDealerMgr>.instance.dealTrigger(_m_lActionPreTriggerList, _ab);

        if (false == WCGSingleton<WCGABConditionDealerMgr>.instance.IsEnable(_m_lAIConditionGroupList, _ab))
		{
			return false;
		}
		
        if (null != _m_lChildNodeList)
		{
            LANRARIAAutoBattleNodeRef node = null;
            for (int i = 0; i < _m_lChildNodeList.Count; i++)
			{
                node = _m_lChildNodeList[i];
                if (null == node)
				{
					continue;
				}

                // The first child that handles the pass wins; later children and this node's own
                // action are skipped.
                if (node.dealAutoBattle(_ab))
                {
                    return true;
                }
			}
		}

        // A node with no action and no successful child returns false, so the caller moves on to
        // the next sibling.
        if (null == _m_aaActionInfo)
        {
            return false;
        }

        EWCGABActionRes ret =  _m_aaActionInfo.dealAction(_ab);
    
        // DEAL_SUC and DONE_SUC both count as handled, but only DONE_SUC fires the done-triggers;
        // any other result lets the search go on.
        switch (ret)
        {
            case EWCGABActionRes.DEAL_SUC:
                return true;
            case EWCGABActionRes.DONE_SUC:
                {
                    WCGSingleton<WCGABTriggerDealerMgr>.instance.dealTrigger(_m_lActionDoneTriggerList, _ab);
                    return  true;

                }
            default:
                return false;
        }

	}


	public static LANRARIAAutoBattleNodeRef read(XmlNode _rootNode, LANRARIAAutoBattleRef _aiObj)
	{
		// The serial is taken before any child element is read, so a parent always gets a lower
		// number than its descendants, for example root 1, first child 2, its child 3, next child
		// 4.
		LANRARIAAutoBattleNodeRef nodeRef = new LANRARIAAutoBattleNodeRef (_aiObj.makeNodeSerialize);
		XMLCommonFunc.readXML<LANRARIAAutoBattleNodeRef> (_rootNode, nodeRef
		, delegate(LANRARIAAutoBattleNodeRef _obj, XmlNode _node, string _name)
		{
			if (_name.Equals ("ab_n", System.StringComparison.OrdinalIgnoreCase))
			{
				// Children are read with the same config object, so the whole tree draws numbers
				// from one counter.
				LANRARIAAutoBattleNodeRef childNodeRef = LANRARIAAutoBattleNodeRef.read(_node, _aiObj);
				if (childNodeRef != null)
				{
					if (null == _obj._m_lChildNodeList)
					{
                        _obj._m_lChildNodeList = new List<LANRARIAAutoBattleNodeRef>();
					}
					_obj._m_lChildNodeList.Add(childNodeRef);
				}
			}
			else
			{
				// Any element name other than ab_n yields false.
				return false;
			}

			return true;
		}
    , delegate(LANRARIAAutoBattleNodeRef _obj, string _name, string _value)
		{
			if (_name.Equals ("cond", System.StringComparison.OrdinalIgnoreCase))
			{
                // The config id and the raw attribute value go into the text handed to the
                // condition parser.
                string errorStr = "AutoBattle 配置错误:  ab_id:" + _aiObj.autoBattleId + "  配置内容:" + _value;
                _obj._m_lAIConditionGroupList = WCGABConditionGroupObj.readConditionGroupList(_value, errorStr);

			}
			else if (_name.Equals ("action", System.StringComparison.OrdinalIgnoreCase))
			{
                _obj._m_aaActionInfo = _AWCGBasicABAction.readABAction(_value);
			}
            else if (_name.Equals("pre_trigger", System.StringComparison.OrdinalIgnoreCase))
            {
                // The list is created even when parsing yields null, so a pre_trigger attribute
                // leaves an empty list rather than null.
                if (_obj._m_lActionPreTriggerList == null)
                {
                    _obj._m_lActionPreTriggerList = new List<WCGABTriggerObj>();
                }

                List<WCGABTriggerObj> triggerList = WCGABTriggerObj.readTriggerList(_value);
                if (triggerList != null)
                {
                    _obj._m_lActionPreTriggerList.AddRange(triggerList);
                }
                
            }
			else if (_name.Equals ("done_trigger", System.StringComparison.OrdinalIgnoreCase))
			{
				if (_obj._m_lActionDoneTriggerList == null)
				{
					_obj._m_lActionDoneTriggerList = new List<WCGABTriggerObj>();
				}

				List<WCGABTriggerObj> triggerList = WCGABTriggerObj.readTriggerList(_value);
				if (triggerList != null)
				{
					_obj._m_lActionDoneTriggerList.AddRange(triggerList);
				}

			}
		}
		);
		return nodeRef;
	}


}
