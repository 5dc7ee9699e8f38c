/*
 * Holds the AI timers, each keyed by timer_id and made of nodes that pair a condition group with a
 * trigger list. When a timer fires, its nodes are tried in order; the first node whose conditions
 * hold runs its triggers and ends the call. Both classes are built from XML, and each node's
 * failure message carries the owning AI's id.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System;
using LitJson;

/**
 * 
 * ai timer 的信息
 * 
 */

//AI_T标签对应的数据  (timer_id 定时器ID,)
public class WCGAITimerRef {
    private long _m_lTimerId; //timer 的id
    //ai 的timer节点
    private List<WCGAITimerNodeRef> _m_lTimerNodeList;

    public WCGAITimerRef() {
    }

    public long TimerId {
        get { return this._m_lTimerId; }
    }

    /// <summary>
    /// The first node whose conditions pass wins; the later nodes are not tried.
    /// </summary>
    public bool tiggerTimer(WCGActorAI _ai, long _timeline) {
        for (int i = 0; i < this._m_lTimerNodeList.Count; ++ i) {
            if(this._m_lTimerNodeList[i].tiggerTimer(_ai, _timeline)) {
                return true;
            }
        }
        return false;
    }

    public static WCGAITimerRef read(XmlNode _rootNode, WCGMainAIRef _aiObj) {
        WCGAITimerRef _timerRef = new WCGAITimerRef();
        XMLCommonFunc.readXML(_rootNode, _timerRef, (WCGAITimerRef _obj, XmlNode _node, string _name) => {
            // ai_n children here are parsed as timer nodes, not as decision tree nodes.
            if (_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase)) {
                WCGAITimerNodeRef _childNode = WCGAITimerNodeRef.read(_node, _aiObj);
                if (null != _childNode) {
                    if (null == _obj._m_lTimerNodeList) {
                        _obj._m_lTimerNodeList = new List<WCGAITimerNodeRef>();
                    }
                    _obj._m_lTimerNodeList.Add(_childNode);
                }
                return true;
            }
            return false;
        }, (WCGAITimerRef _obj, string _name, string _value) => {
            if (_name.Equals("timer_id", StringComparison.OrdinalIgnoreCase)) {
                // long.Parse throws on a value that is not a number.
                _obj._m_lTimerId = long.Parse(_value);
            }
        });
        return _timerRef;
    }
}

//timer 的子节点
public class WCGAITimerNodeRef {
    //定时器触发  必须满足的判定条件
    private WCGSingleConditionGroupObj _m_lTimerConditionList;
    //定时器触发  必须执行的行为
    private List<WCGAITriggerObj> _m_lTimerTriggerList;

    public WCGAITimerNodeRef() {
    }

    public bool tiggerTimer(WCGActorAI _ai, long _timeline) {
        if(null == _ai) {
            return false;
        }
        // When the conditions pass, the triggers run and the call reports success.
        if(WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(this._m_lTimerConditionList, _ai.actor, null, _timeline)) {
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_lTimerTriggerList, _ai.actor, _timeline);
            return true;
        }
        return false;
    }

    public static WCGAITimerNodeRef read(XmlNode _rootNode, WCGMainAIRef _aiObj) {
        WCGAITimerNodeRef _info = new WCGAITimerNodeRef();

        // No element handler is given, so timer nodes are read from attributes only.
        XMLCommonFunc.readXML(_rootNode, _info, null, (WCGAITimerNodeRef _obj, string _name, string _value) => {
            if (_name.Equals("cond", StringComparison.OrdinalIgnoreCase)) {
                string _failMsg = "timer ai 配置错误:  ai_id:" + _aiObj.aiId + "  配置内容:" + _value;
                _obj._m_lTimerConditionList = WCGSingleConditionGroupObj.readConditionGroupList(_value, _failMsg);
            }
            // cond and trigger are checked separately; repeated trigger attributes add to the
            // list.
            if (_name.Equals("trigger", StringComparison.OrdinalIgnoreCase)) {
                if(null == _obj._m_lTimerTriggerList) {
                    _obj._m_lTimerTriggerList = new List<WCGAITriggerObj>();
                }
                var _readList = WCGAITriggerObj.readTriggerList(_value);
                if (null != _readList) {
                    _obj._m_lTimerTriggerList.AddRange(_readList);
                }
            }
        });
        return _info;
    }
}
