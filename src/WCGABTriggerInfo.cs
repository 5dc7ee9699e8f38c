/*
 * Holds nested, condition-gated trigger groups read from init_trigger XML elements and fires them
 * on demand. The static dealTrigger runs every entry of a list. Each entry checks its condition
 * group, fires its own triggers, then recurses into its nested groups, so a failed condition
 * silences the whole subtree beneath it.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Xml;
public class WCGABTriggerInfo 
{
    private WCGABConditionGroupObj _m_lABConditionGroupList;
    private List<WCGABTriggerObj> _m_lTriggerList;

    private List<WCGABTriggerInfo> _m_lChildTriggerList;

    /// <summary>
    /// Unlike node selection there is no early stop: each entry in the list is tried in order, and
    /// a null list does nothing.
    /// </summary>
    public static void dealTrigger(List<WCGABTriggerInfo > _triggerList, WCGAutoBattle _ab)
    {
        if (null == _triggerList)
        {
            return;
        }


        for (int i = 0; i < _triggerList.Count; i++)
        {
            _triggerList[i].dealTrigger(_ab);
        }

    }

    private void dealTrigger(WCGAutoBattle _ab)
    {
        // A disabled condition returns before both this group's own triggers and its nested
        // groups.
        if (false == WCGSingleton<WCGABConditionDealerMgr>.instance.IsEnable(_m_lABConditionGroupList, _ab))
        {
            return;
        }


        //开始执行触发器效果
        WCGSingleton<WCGABTriggerDealerMgr>.instance.dealTrigger (_m_lTriggerList, _ab);
    
        // Nested groups fire after this group's triggers, and only when this group's condition
        // passed.
        dealTrigger(_m_lChildTriggerList, _ab);
    }

	public static WCGABTriggerInfo readTriggerInfo(XmlNode _rootNode, LANRARIAAutoBattleRef _abObj)
	{
		WCGABTriggerInfo triggerInfo = new WCGABTriggerInfo ();
		XMLCommonFunc.readXML<WCGABTriggerInfo> (_rootNode, triggerInfo
		, delegate(WCGABTriggerInfo _obj, XmlNode _node, string _name)
		{
            if (_name.Equals("init_trigger", System.StringComparison.OrdinalIgnoreCase))
            {
                if (null == _obj._m_lChildTriggerList)
                {
                    _obj._m_lChildTriggerList = new List<WCGABTriggerInfo>();
                }

                // Nested init_trigger elements recurse into readTriggerInfo, so the child list can
                // nest to any depth.
                _obj._m_lChildTriggerList.Add(WCGABTriggerInfo.readTriggerInfo(_node, _abObj));
                return true;
            }
			return false;
		}
    ,   delegate(WCGABTriggerInfo _obj, string _name, string _value)
		{
			if (_name.Equals ("cond", System.StringComparison.OrdinalIgnoreCase))
			{
                string errorStr = "ab 配置错误:  ab_id:" + _abObj.autoBattleId + "  配置内容:" + _value;
                _obj._m_lABConditionGroupList = WCGABConditionGroupObj.readConditionGroupList(_value, errorStr);
            }
			else if (_name.Equals ("trigger", System.StringComparison.OrdinalIgnoreCase))
			{
				if (null == _obj._m_lTriggerList)
				{
					_obj._m_lTriggerList = new List<WCGABTriggerObj>();
				}
				// The list is created before parsing, so a trigger attribute whose value parses to
				// null still leaves an empty list.
				List<WCGABTriggerObj> triggerList = WCGABTriggerObj.readTriggerList (_value);
				if (triggerList != null)
				{
					_obj._m_lTriggerList.AddRange (triggerList);
				}

			}
		}
		);

		return triggerInfo;
	}


}
