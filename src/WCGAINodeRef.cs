/*
 * One node of an AI decision tree, parsed from an XML element with nested ai_n children. dealAI
 * fires the node's pre-triggers, then checks its condition group, then lets children try in list
 * order; the first child that succeeds ends the walk. Only when no child succeeds does the node
 * pick a target and run its own action, firing done-triggers if the action reports DONE_SUC. Each
 * node takes its serial number from the owning WCGMainAIRef counter during read, and findChildNode
 * uses that number to locate a node.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

/**
 * ai 关系图 的节点树
 * ai 大图
 * ai 节点
 */
public class WCGAINodeRef {
    /// <summary>
    /// Taken from the owning main AI's counter, so numbers do not repeat within one main AI.
    /// </summary>
    private int _m_iSerialize; //序列号
    //子节点必须满足的判定条件
    private WCGSingleConditionGroupObj _m_lAIConditionGroupList;
    //目标选取信息
    private _AWCGBasicAITar _m_atTarInfo;
    //行为信息
    private _AWCGBasicAIAction _m_aaActionInfo;
    //行为之前触发的触发器
    private List<WCGAITriggerObj> _m_lActionPreTriggerList;
    //行为之后触发的触发器
    private List<WCGAITriggerObj> _m_lActionDoneTriggerList;
    //子节点列表
    private List<WCGAINodeRef> _m_lChildNodeList;

    public WCGAINodeRef(int _serialize) {
        this._m_iSerialize = _serialize;
        this._m_lAIConditionGroupList = null;
        this._m_atTarInfo = null;
        this._m_aaActionInfo = null;
        this._m_lActionPreTriggerList = null;
        this._m_lActionDoneTriggerList = null;
        this._m_lChildNodeList = null;
    }

    public int serialize {
        get { return this._m_iSerialize; }
    }

    public _AWCGBasicAITar tarInfo {
        get { return this._m_atTarInfo; }
    }

    /// <summary>
    /// Depth-first search: each child is compared, then its whole subtree is searched, before the
    /// next child is tried.
    /// </summary>
    public WCGAINodeRef findChildNode(int _serialize) {
        if(null != this._m_lChildNodeList) {
            WCGAINodeRef _cell = null;
            for (int i = 0; i < this._m_lChildNodeList.Count; ++i) {
                _cell = this._m_lChildNodeList[i];
                if (null == _cell) {
                    continue;
                }
                if(_cell.serialize == _serialize) {
                    return _cell;
                } else {
                    _cell = _cell.findChildNode(_serialize);
                    if (null != _cell) {
                        return _cell;
                    }
                }
            }
        }
        return null;
    }

    public bool dealAI(WCGActorAI _ai, long _timeline) {
        if(null == _ai) {
            return false;
        }
        //处理公共条件里面配置的触发器
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_lActionPreTriggerList, _ai.actor, _timeline);

        // A failed condition rejects the node together with all its children.
        if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(this._m_lAIConditionGroupList, _ai.actor, null, _timeline)) {
            return false;
        }
        //先令他的子节点NODE去触发行为
        if (null != this._m_lChildNodeList) {
            WCGAINodeRef _cell = null;
            for (int i = 0; i < this._m_lChildNodeList.Count; ++i) {
                _cell = this._m_lChildNodeList[i];
                if(null == _cell) {
                    continue;
                }
                if(_cell.dealAI(_ai, _timeline)) {
                    return true;
                }
            }
        }
        // A node with no action only groups children, and it fails once they all fail.
        if(null == this._m_aaActionInfo) {
            return false;
        }
        //选取目标
        _AWCGAIBasicTarInfo _targetInfo = null;
        if(null == this._m_atTarInfo) {
            Debug.LogError("目标选取配置错误,取到的目标信息为空");
            return false;
        }
        _targetInfo = this._m_atTarInfo.selectTar(_ai, _timeline);
        if(null == _targetInfo) {
            return false;
        }
        // The chosen target instance is recorded only when InheritB is set; otherwise null is
        // recorded. This node is recorded either way.
        _ai.setLastTarTarget(this._m_atTarInfo.InheritB ? _targetInfo.tarInstance : null, this);

        //技能释放
        EWCGAIActionRes _res =  this._m_aaActionInfo.dealAction(_targetInfo, _ai, _timeline);
        // DEAL_SUC counts as success without done-triggers. DONE_SUC also fires them. Any other
        // result returns false, so the parent goes on to its next child.
        if(EWCGAIActionRes.DEAL_SUC == _res) {
            return true;
        } else if(EWCGAIActionRes.DONE_SUC == _res) {
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_lActionDoneTriggerList, _ai.actor, _timeline);
            return true;
        }
        return false;
    }

    //对ai的节点解析
    public static WCGAINodeRef read(XmlNode _rootNode, WCGMainAIRef _aiObj) {
        // The serial number is taken before children are read, so a node's number is lower than
        // any of its descendants'.
        WCGAINodeRef _ref = new WCGAINodeRef(_aiObj.makeNodeSerialize);
        XMLCommonFunc.readXML(_rootNode, _ref, (WCGAINodeRef _obj, XmlNode _node, string _name) =>{
            // Nested ai_n elements are parsed recursively into child nodes.
            if(_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase)) {
                WCGAINodeRef _childNode = WCGAINodeRef.read(_node, _aiObj);
                if(null != _childNode) {
                    if(null == _obj._m_lChildNodeList) {
                        _obj._m_lChildNodeList = new List<WCGAINodeRef>();
                    }
                    _obj._m_lChildNodeList.Add(_childNode);
                }
            } else {
                return false;
            }
            return true;
        }, (WCGAINodeRef _obj, string _name, string _value) =>{
            // The failure message carries the AI id and the raw value for condition parse errors.
            if(_name.Equals("cond", StringComparison.OrdinalIgnoreCase)) {
                string _failMsg = "ai 配置错误:  ai_id:" + _aiObj.aiId + "  配置内容:" + _value;
                _obj._m_lAIConditionGroupList = WCGSingleConditionGroupObj.readConditionGroupList(_value, _failMsg);
            } else if(_name.Equals("tar", StringComparison.OrdinalIgnoreCase)) {
                // The eight tar variants map name parts to flags: "_a" clears the first, "_b"
                // clears the second, and "_o" sets the third. All of them write the same field, so
                // a later tar attribute replaces an earlier one.
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, true, true, false);
            } else if (_name.Equals("tar_a", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, false, true, false);
            } else if (_name.Equals("tar_b", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, true, false, false);
            } else if (_name.Equals("tar_a_b", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, false, false, false);
            } else if(_name.Equals("tar_o", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, true, true, true);
            } else if (_name.Equals("tar_a_o", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, false, true, true);
            } else if (_name.Equals("tar_b_o", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, true, false, true);
            } else if (_name.Equals("tar_a_b_o", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_atTarInfo = _AWCGBasicAITar.readAITar(_value, false, false, true);
            } else if(_name.Equals("action", StringComparison.OrdinalIgnoreCase)) {
                _obj._m_aaActionInfo = _AWCGBasicAIAction.readAIAction(_value);
            } else if(_name.Equals("pre_trigger", StringComparison.OrdinalIgnoreCase)) {
                // pre_trigger and done_trigger lists grow across repeated attributes instead of
                // being replaced.
                if(null == _obj._m_lActionPreTriggerList) {
                    _obj._m_lActionPreTriggerList = new List<WCGAITriggerObj>();
                }
                var _readList = WCGAITriggerObj.readTriggerList(_value);
                if (null != _readList) {
                    _obj._m_lActionPreTriggerList.AddRange(_readList);
                }
            } else if(_name.Equals("done_trigger", StringComparison.OrdinalIgnoreCase)) {
                if (null == _obj._m_lActionDoneTriggerList) {
                    _obj._m_lActionDoneTriggerList = new List<WCGAITriggerObj>();
                }
                var _readList = WCGAITriggerObj.readTriggerList(_value);
                if (null != _readList) {
                    _obj._m_lActionDoneTriggerList.AddRange(_readList);
                }
            }
        });

        return _ref;
    }
}
