/*
 * Leads the player to out-of-combat tutorials across UI screens. init builds a directed graph once
 * from the tutorial edge config, with one TutoriaNode for each distinct node id and a TutoriaEdge
 * for each config row. On TRIGGER_TUTORIAL the manager keeps or picks a current tutorial. If the
 * current stage and scene already match that tutorial's end node, it shows the tutorial itself;
 * otherwise it shows the tutorial info of the first edge on a shortest path toward it. Finished
 * ids live in the OutCombatTutorialInfo obtained from WCGRemarkSysMgr, which the message handlers
 * registered in the constructor update.
 */
using System;
using System.Collections.Generic;

public class WCGOutCombatTutorialMgr : WCGSingleton<WCGOutCombatTutorialMgr>
{
    /// <summary>
    /// An edge pairs its config row with the resolved node at its end, so a search can step to the
    /// next node without a lookup.
    /// </summary>
    public class TutoriaEdge
    {
        WCGTutoriaEdgeRef _m_erEdgeRef;
        WCGOutCombatTutorialMgr.TutoriaNode _m_tTargetNode;

        public TutoriaEdge(WCGTutoriaEdgeRef _edgeRef, WCGOutCombatTutorialMgr.TutoriaNode _targetNode)
        {
            _m_erEdgeRef = _edgeRef;
            _m_tTargetNode = _targetNode;
        }

        public WCGTutoriaEdgeRef EdgeRef
        {
            get
            {
                return _m_erEdgeRef;
            }
        }
        public WCGOutCombatTutorialMgr.TutoriaNode targetNode
        {
            get
            {
                return _m_tTargetNode;
            }
        }
    }

    public class TutoriaNode
    {
        WCGTutorialNodeID nodeId;
        List<WCGOutCombatTutorialMgr.TutoriaEdge> edgeList;
        /// <summary>
        /// The predecessor and hop count are scratch state for findPath; resetCalInfo sets the
        /// count to -1 to mark a node unvisited.
        /// </summary>
        WCGOutCombatTutorialMgr.TutoriaNode _m_tnTmpSrcNode;
        int _m_iCurLen;
        public TutoriaNode(WCGTutorialNodeID _nodeId)
        {
            nodeId = _nodeId;
            edgeList = new List<WCGOutCombatTutorialMgr.TutoriaEdge>();
            _m_tnTmpSrcNode = null;
            _m_iCurLen = 0;
        }
        public void setLen(WCGOutCombatTutorialMgr.TutoriaNode _srcNode, int _len)
        {
            _m_tnTmpSrcNode = _srcNode;
            _m_iCurLen = _len;
        }
        public void resetCalInfo()
        {
            _m_tnTmpSrcNode = null;
            _m_iCurLen = -1;
        }
        public WCGTutorialNodeID NodeId
        {
            get
            {
                return nodeId;
            }
        }
        public List<WCGOutCombatTutorialMgr.TutoriaEdge> EdgeList
        {
            get
            {
                return edgeList;
            }
        }
        public WCGOutCombatTutorialMgr.TutoriaNode tmpSrcNode
        {
            get
            {
                return _m_tnTmpSrcNode;
            }
        }
        public int curLen
        {
            get
            {
                return _m_iCurLen;
            }
        }

        /// <summary>
        /// Returns the first edge that ends at the given id, or null when none does.
        /// </summary>
        public WCGOutCombatTutorialMgr.TutoriaEdge findEdge(WCGTutorialNodeID _targetId)
        {
            return edgeList.Find(item =>
            {
                return item.EdgeRef.end_node_id == _targetId;
            });
        }

        public override string ToString()
        {
            return string.Format("nodeId:  {0},  edgeList.Count:  {1}", nodeId, edgeList.Count);
        }
    }

    /// <summary>
    /// The node list is filled by init and searched linearly by findNode.
    /// </summary>
    List<WCGOutCombatTutorialMgr.TutoriaNode> _m_lNodeList;
    bool _m_bIsInit;
    /// <summary>
    /// The tutorial in progress is kept across triggers until a done or complete-all message clears
    /// it.
    /// </summary>
    WCGOutCombatTutorialRef _m_trCurTutorial;

    public WCGOutCombatTutorialMgr()
    {
        _m_lNodeList = new List<WCGOutCombatTutorialMgr.TutoriaNode>();
        _m_bIsInit = false;
        _m_trCurTutorial = null;

        //注册全局事件
        WinMsg.RegisterMsg(WinMsgType.TRIGGER_TUTORIAL, _onTriggerTutorial);
        WinMsg.RegisterMsg(WinMsgType.SET_TUTORIAL_DONE, _onSetTutorialDone);
        WinMsg.RegisterMsg(WinMsgType.COMPLETE_ALL_TUTORIAL, _onCompleteAllTutorial);
        WinMsg.RegisterMsg(WinMsgType.RESET_ALL_TUTORIAL, _onResetAllTutorial);
    }

    public WCGOutCombatTutorialRef curTutorial
    {
        get
        {
            return _m_trCurTutorial;
        }
    }

    public WCGOutCombatTutorialMgr.TutoriaNode findNode(WCGTutorialNodeID _nodeId)
    {
        WCGOutCombatTutorialMgr.TutoriaNode nodetmp = null;
        for (int i = 0; i < _m_lNodeList.Count; i++)
        {
            nodetmp = _m_lNodeList[i];
            if (nodetmp.NodeId == _nodeId)
            {
                return nodetmp;
            }
        }
        return null;
    }

    public void init()
    {
        // The graph is built only once, so config loaded after the first call is not seen.
        if (_m_bIsInit)
        {
            return;
        }
        _m_bIsInit = true;

        _m_lNodeList.Clear();

        WCGTutoriaEdgeRef reftmp = null;
        // The first pass creates every distinct start and end node, so the second pass can resolve
        // both ends of each edge to existing nodes.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.ocTutorialEdgeMap.getAllRefList().Count; i++)
        {
            reftmp = WCGSingleton<WCGRefCoreMgr>.instance.ocTutorialEdgeMap.getAllRefList()[i];
            WCGOutCombatTutorialMgr.TutoriaNode nodeStart, nodeEnd;
            nodeStart = findNode(reftmp.start_node_id);
            if (nodeStart == null)
            {
                nodeStart = new WCGOutCombatTutorialMgr.TutoriaNode(reftmp.start_node_id);
                _m_lNodeList.Add(nodeStart);
            }
            nodeEnd = findNode(reftmp.end_node_id);
            if (nodeEnd == null)
            {
                nodeEnd = new WCGOutCombatTutorialMgr.TutoriaNode(reftmp.end_node_id);
                _m_lNodeList.Add(nodeEnd);
            }
        }
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.ocTutorialEdgeMap.getAllRefList().Count; i++)
        {
            reftmp = WCGSingleton<WCGRefCoreMgr>.instance.ocTutorialEdgeMap.getAllRefList()[i];
            WCGOutCombatTutorialMgr.TutoriaNode nodetmp2 = findNode(reftmp.start_node_id);
            if (nodetmp2 == null)
            {
                nodetmp2 = new WCGOutCombatTutorialMgr.TutoriaNode(reftmp.start_node_id);
                _m_lNodeList.Add(nodetmp2);
            }
            // Each config row adds its own edge, so parallel edges can exist; findEdge then
            // returns the first one.
            nodetmp2.EdgeList.Add(new WCGOutCombatTutorialMgr.TutoriaEdge(reftmp, findNode(reftmp.end_node_id)));
        }

    }

    public List<WCGOutCombatTutorialMgr.TutoriaEdge> findPath(WCGTutorialNodeID _start, WCGTutorialNodeID _end)
    {
        // Every node's count is reset to -1 so marks from an earlier search do not block this one.
        for (int i = 0; i < _m_lNodeList.Count; i++)
        {
            _m_lNodeList[i].resetCalInfo();
        }
        List<WCGOutCombatTutorialMgr.TutoriaNode> searchList = new List<WCGOutCombatTutorialMgr.TutoriaNode>();
        WCGOutCombatTutorialMgr.TutoriaNode nodetmp, nodefind = null;
        nodetmp = findNode(_start);
        if (nodetmp == null)
        {
            return null;
        }
        // The start node gets length 0 and no predecessor, which also keeps it from being visited
        // again.
        nodetmp.setLen(null, 0);
        searchList.Add(nodetmp);
        WCGOutCombatTutorialMgr.TutoriaEdge edgetmp;
        // searchList grows while the loop runs, which makes the search breadth-first, so the end
        // is first reached over the fewest edges; with edges A→B, B→C and A→C, searching from A
        // reaches C directly from A.
        for (int i = 0; i < searchList.Count; i++ )
        {
            nodetmp = searchList[i];
            if (nodetmp == null)
            {
                continue;
            }
            for (int j = 0; j < nodetmp.EdgeList.Count; j++)
            {
                edgetmp = nodetmp.EdgeList[j];
                if (edgetmp == null)
                {
                    continue;
                }
                // A node whose count is 0 or more has been visited and is skipped, so cycles
                // cannot loop forever.
                if (edgetmp.targetNode.curLen >= 0)
                {
                    continue;
                }
                edgetmp.targetNode.setLen(nodetmp, nodetmp.curLen + 1);
                if (edgetmp.EdgeRef.end_node_id == _end)
                {
                    // nodefind is the node just before the end, not the end node, because the
                    // search stops at the edge that reaches the end.
                    nodefind = nodetmp;
                    break;
                }
                searchList.Add(edgetmp.targetNode);
            }
            if (nodefind != null)
            {
                break;
            }
        }
        if (nodefind == null)
        {
            return null;
        }

        List<WCGOutCombatTutorialMgr.TutoriaEdge> retEdges = new List<WCGOutCombatTutorialMgr.TutoriaEdge>();
        nodetmp = nodefind;
        WCGTutorialNodeID nextNodeId = _end;
        // The walk follows predecessors back from nodefind and puts each edge at the front; for
        // A→B→C it inserts B's edge to C, then A's edge to B, and stops after A because A has no
        // predecessor.
        for (; nodetmp != null && (nodetmp.curLen >= 0 || nodetmp.tmpSrcNode == null); nodetmp = nodetmp.tmpSrcNode)
        {
            retEdges.Insert(0, nodetmp.findEdge(nextNodeId));
            nextNodeId = nodetmp.NodeId;
        }
        return retEdges;
    }

    void _doTutorial(WCGOutCombatTutorialRef _tutorialRef)
    {
        if (_tutorialRef == null)
        {
            return;
        }

        // The player's position is the node formed from the current game stage type and UI scene
        // type.
        WCGTutorialNodeID curNodeId = new WCGTutorialNodeID(_ATWCGBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType);
        if (_tutorialRef.end_node_id == curNodeId)
        {
            //已到达当前教程需求的可显示界面
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.showTutorial(_tutorialRef.tutorial_info);
            return;
        }

        List<WCGOutCombatTutorialMgr.TutoriaEdge> path = findPath(curNodeId, _tutorialRef.end_node_id);
        // When no route exists, nothing is shown, but the current tutorial is kept for the next
        // trigger.
        if (path == null || path.Count == 0)
        {
            return;
        }
        // Only the first edge's tutorial info is shown, which points the player to the next screen
        // on the path.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.showTutorial(path[0].EdgeRef.tutorial_info);
    }
    void _onTriggerTutorial(params object[] _objs)
    {
        // A pending tutorial is resumed before any new one is picked.
        if (_m_trCurTutorial != null)
        {
            _doTutorial(_m_trCurTutorial);
            return;
        }
        OutCombatTutorialInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
        if (info == null)
        {
            return;
        }

        _m_trCurTutorial = info.getReadyTutorial();
        if (_m_trCurTutorial != null)
        {
            _doTutorial(_m_trCurTutorial);
        }
    }

    void _onSetTutorialDone(params object[] _objs)
    {
        OutCombatTutorialInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
        if (info == null)
        {
            return;
        }

        // The first argument must be a boxed long; unboxing any other type throws an
        // InvalidCastException.
        info.setTutorialEnd((long)_objs[0]);
        _m_trCurTutorial = null;

        // The next ready tutorial, if any, is started right away.
        _onTriggerTutorial();
    }

    void _onCompleteAllTutorial(params object[] _objs)
    {
        List<long> ids = new List<long>();
        // The ids of every configured tutorial are collected, disabled ones included.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.outCombatTutorialMap.getAllRefList().Count; i++)
        {
            ids.Add(WCGSingleton<WCGRefCoreMgr>.instance.outCombatTutorialMap.getAllRefList()[i].id);
        }

        OutCombatTutorialInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
        if (info == null)
        {
            return;
        }

        info.setTutorialEnd(ids);
        _m_trCurTutorial = null;

        // The tutorial overlay and the movement mask are closed if they are open, so no half-shown
        // step remains.
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
        }
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene();
        }
    }

    void _onResetAllTutorial(params object[] _objs)
    {
        OutCombatTutorialInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
        if (info == null)
        {
            return;
        }

        // Only the saved finish list is cleared; a tutorial already held as the current one is
        // still resumed by the next trigger.
        info.resetAllTutorial();
    }



    public bool isTutorialDone(long _id)
    {
        OutCombatTutorialInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
        if (info == null)
        {
            // When the data is not loaded, the answer is false, whereas OutCombatTutorialInfo
            // answers true for unknown ids.
            return false;
        }
        return info.isTutorialDone(_id);
    }
}
