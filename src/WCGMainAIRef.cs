/*
 * The complete AI for one id, parsed from an XML string into top-level decision nodes (ai_n),
 * timers (ai_t) and init triggers. It also owns the counter that numbers every node during
 * parsing. dealAI first handles a taunt target with the actor's attack skill, then tries the
 * top-level nodes in order until one succeeds. triggerTimer runs the first timer whose id matches.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

//一个大的主AI
public class WCGMainAIRef {
    private long _m_lAiId;
    //AI 初始化时执行的Trigger
    private List<WCGAITriggerInfo> _m_lAIInitTriggerList;
    //ai 节点列表
    private List<WCGAINodeRef> _m_lAINodeList;
    //ai 定时器
    private List<WCGAITimerRef> _m_lAITimerList;
    //ai 节点序列号计数器
    private int _m_iAINodeSerializeMaker;

    public WCGMainAIRef(long _aiId) {
        this._m_lAiId = _aiId;
        this._m_lAIInitTriggerList = null;
        this._m_lAINodeList = null;
        this._m_lAITimerList = null;
        // Starts at 1, so the first node read gets serial 1.
        this._m_iAINodeSerializeMaker = 1;
    }

    public long aiId {
        get { return this._m_lAiId; }
    }

    /// <summary>
    /// Each read returns the current value and then increments it, so any read, even one made only
    /// to inspect it, uses up a number.
    /// </summary>
    public int makeNodeSerialize {
        get { return this._m_iAINodeSerializeMaker++; }
    }

    //初始化的时候执行Trigger
    public void initAI(WCGActorAI _ai, long _timeline) {
        //初始化行为
        WCGAITriggerInfo.dealTrigger(this._m_lAIInitTriggerList, _ai, _timeline);
   }

    /// <summary>
    /// Same depth-first search as WCGAINodeRef.findChildNode, run across the top-level nodes.
    /// </summary>
    public WCGAINodeRef findNode(int _serialize) {
        WCGAINodeRef _cell = null;
        for (int i = 0; i < this._m_lAINodeList.Count; ++i) {
            _cell = this._m_lAINodeList[i];
            if (null == _cell) {
                continue;
            }
            if (_cell.serialize == _serialize) {
                return _cell;
            } else {
                _cell = _cell.findChildNode(_serialize);
                if (null != _cell) {
                    return _cell;
                }
            }
        }
        return null;
    }

    public bool dealAI(WCGActorAI _ai, long _timeline) {
        if(null == _ai) {
            return false;
        }
        //有嘲讽目标时对其普攻
        if(_ai.tauntTarget != null) {
            _AWCGAIBasicTarInfo _tarInfo = new WCGAITarAllInfoInstance(_ai.tauntTarget);
            if(_tarInfo.enable(_ai)) {
                EWCGAIActionRes _jnRes;
                _jnRes = WCGAIActionSkillCD.dealSkillAction_CD(_tarInfo, _ai, _ai.actor.ActorLevel.attackSkillId , -1, _timeline);
                return _jnRes != EWCGAIActionRes.FAIL;
            }
        }

        if (null == this._m_lAINodeList) {
            return false;
        }

        WCGAINodeRef _cell = null;
        // The first top-level node that succeeds ends the call.
        for (int i =0; i< this._m_lAINodeList.Count; ++i ) {
            _cell = this._m_lAINodeList[i];
            if(null == _cell) {
                continue;
            }
            if(_cell.dealAI(_ai, _timeline)) {
                return true;
            }
        }
        return false;
    }

    //触发定时器
    public bool triggerTimer(WCGActorAI _ai, long _timerId, long _timeline) {
        WCGAITimerRef _timeRef = null;
        for (int i = 0; i < this._m_lAITimerList.Count; ++i) {
            _timeRef = this._m_lAITimerList[i];
            // Only the first timer with this id is used; later timers with the same id are never
            // reached.
            if(_timeRef.TimerId == _timerId) {
                return _timeRef.tiggerTimer(_ai, _timeline);
            }
        }
        return false;
    }

    //对ai的节点解析
    public static WCGMainAIRef read(string _xmlStr, long _aiId) {
        WCGMainAIRef _mainAI = new WCGMainAIRef(_aiId);
        // The attribute handler is empty, so attributes on the root element are ignored.
        XMLCommonFunc.readXML(_xmlStr, _mainAI, (WCGMainAIRef _obj, XmlNode _node, string _name) => {
            if(_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase)) {
                WCGAINodeRef _childNode = WCGAINodeRef.read(_node, _mainAI);
                if(null != _childNode) {
                    if(null == _obj._m_lAINodeList) {
                        _obj._m_lAINodeList = new List<WCGAINodeRef>();
                    }
                    _obj._m_lAINodeList.Add(_childNode);
                }
                return true;
            } else if(_name.Equals("ai_t", StringComparison.OrdinalIgnoreCase)) {
                WCGAITimerRef _timer = WCGAITimerRef.read(_node, _mainAI);
                if(null == _obj._m_lAITimerList) {
                    _obj._m_lAITimerList = new List<WCGAITimerRef>();
                }
                _obj._m_lAITimerList.Add(_timer);
                return true;
            } else if(_name.Equals("init_trigger", StringComparison.OrdinalIgnoreCase)) {
                if (null == _obj._m_lAIInitTriggerList) {
                    _obj._m_lAIInitTriggerList = new List<WCGAITriggerInfo>();
                }
                // Each init_trigger element becomes a separate top-level entry for initAI.
                _obj._m_lAIInitTriggerList.Add(WCGAITriggerInfo.readTriggerInfo(_node, _mainAI));
                return true;
            }
            return false;
        }, (WCGMainAIRef _obj, string _name, string _value)=> {
        });

        return _mainAI;
    }
}
