/*
 * A tree of initialization triggers, each with a condition group, a trigger list and child entries
 * from nested init_trigger elements. When an entry's conditions pass, it fires its triggers and
 * then walks its children the same way. A failed condition skips that entry and its whole subtree.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class WCGAITriggerInfo {

    //AITriggerInfo 必须满足的判定条件
    private WCGSingleConditionGroupObj _m_lAIConditionGroupList;
    //AITriggerInfo 必须执行的行为
    private List<WCGAITriggerObj> _m_lTriggerList;

    private List<WCGAITriggerInfo> _m_lChildTriggerList;

    public WCGAITriggerInfo() {
    }

    /// <summary>
    /// A null list does nothing; otherwise every entry is tried in order, whatever the result of
    /// the previous one.
    /// </summary>
    public static void dealTrigger(List<WCGAITriggerInfo> _triggerList, WCGActorAI _ai, long _timeline) {
        if(null == _triggerList) {
            return;
        }
        for (int i = 0; i < _triggerList.Count; ++i) {
            _triggerList[i].dealTrigger(_ai, _timeline);
        }
    }

    private void dealTrigger(WCGActorAI _ai, long _timeline) {
        if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(this._m_lAIConditionGroupList, _ai.actor, null, _timeline)) {
            return;
        }
        // The entry's own triggers run before its children are visited.
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_lTriggerList, _ai.actor, _timeline);
        dealTrigger(this._m_lChildTriggerList, _ai, _timeline);
    }

    //对ai的节点解析
    public static WCGAITriggerInfo readTriggerInfo(XmlNode _rootNode, WCGMainAIRef _aiObj) {
        WCGAITriggerInfo _info = new WCGAITriggerInfo();

        XMLCommonFunc.readXML(_rootNode, _info, (WCGAITriggerInfo _obj, XmlNode _node, string _name) => {
            if (_name.Equals("init_trigger", StringComparison.OrdinalIgnoreCase)) {
                if (null == _obj._m_lChildTriggerList) {
                    _obj._m_lChildTriggerList = new List<WCGAITriggerInfo>();
                }
                // Each nested init_trigger element becomes a child entry, read with this same
                // method.
                _obj._m_lChildTriggerList.Add(readTriggerInfo(_node, _aiObj));
                return true;
            }
            return false;
        }, (WCGAITriggerInfo _obj, string _name, string _value) => {
            if (_name.Equals("cond", StringComparison.OrdinalIgnoreCase)) {
                string _failMsg = "ai 配置错误:  ai_id:" + _aiObj.aiId + "  配置内容:" + _value;
                _obj._m_lAIConditionGroupList = WCGSingleConditionGroupObj.readConditionGroupList(_value, _failMsg);
            } else if(_name.Equals("trigger", StringComparison.OrdinalIgnoreCase)) {
                if(null == _obj._m_lTriggerList) {
                    _obj._m_lTriggerList = new List<WCGAITriggerObj>();
                }
                var _readList = WCGAITriggerObj.readTriggerList(_value);
                if (null != _readList) {
                    _obj._m_lTriggerList.AddRange(_readList);
                }
            }
        });

        return _info;
    }
}
