/*
 * One timer node: a condition group together with a list of triggers. tiggerTimer runs the
 * triggers only when the condition group passes for the given auto battle, and reports whether
 * they ran. read fills both parts from the node's XML attributes through the XMLCommonFunc.readXML
 * name/value callback.
 */
using System.Collections.Generic;
using System.Xml;

public class WCGABTimerNodeRef
{
    private WCGABConditionGroupObj _m_lTimerConditionList;
    private List<WCGABTriggerObj> _m_lTimerTriggerList;

    public bool tiggerTimer(WCGAutoBattle _ab)
    {
        // A null battle returns false without evaluating any conditions.
        if (_ab == null)
        {
            return false;
        }
        if (WCGSingleton<WCGABConditionDealerMgr>.instance.IsEnable(_m_lTimerConditionList, _ab))
        {
            WCGSingleton<WCGABTriggerDealerMgr>.instance.dealTrigger(_m_lTimerTriggerList, _ab);
            return true;
        }
        return false;

    }

    public static WCGABTimerNodeRef read(XmlNode _rootNode, LANRARIAAutoBattleRef _abObj)
    {
        WCGABTimerNodeRef timerObj = new WCGABTimerNodeRef();
        XMLCommonFunc.readXML(_rootNode, timerObj, null, 
        (_obj, _name, _value) =>
        {
            // Attribute names are matched case-insensitively. A repeated "cond" attribute replaces
            // the earlier group.
            if (_name.Equals("cond", System.StringComparison.OrdinalIgnoreCase))
            {
                string timerInfo = "timer ab 配置错误:  ab_id:" + _abObj.autoBattleId + "  配置内容:" + _value;
                _obj._m_lTimerConditionList = WCGABConditionGroupObj.readConditionGroupList(_value, timerInfo);
            }
            if (_name.Equals("trigger", System.StringComparison.OrdinalIgnoreCase))
            {
                // The list is created on the first "trigger" attribute. Each later attribute
                // appends its triggers, and a null parse result adds nothing.
                if (_obj._m_lTimerTriggerList == null)
                {
                    _obj._m_lTimerTriggerList = new List<WCGABTriggerObj>();
                }
                List<WCGABTriggerObj> triggerList = WCGABTriggerObj.readTriggerList(_value);
                if (triggerList != null)
                {
                    _obj._m_lTimerTriggerList.AddRange(triggerList);
                }
            }
        }
        );
        return timerObj;
    }
    
}
