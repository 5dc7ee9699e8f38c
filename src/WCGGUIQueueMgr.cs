/*
 * Keeps the UI queue as a stack in a list whose last entry is the top. It calls each node's
 * EnterNode, QuitNode and quit callbacks as nodes are pushed or popped. AddNode pushes; the quit,
 * rollback and force-close methods pop from the top while their own condition holds, then either
 * re-enter the view nodes left below through _enterLastNeedEnterNode or schedule a tutorial check.
 * Every pop takes the node off the list before its QuitNode runs.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGUIQueueMgr : WCGSingleton<WCGGUIQueueMgr> {
    /// <summary>
    /// Index 0 is the bottom; nodes are pushed and popped only at the end, apart from Clear and
    /// root nodes, which empty the whole list.
    /// </summary>
    private List<WCGUIQueueBaseNode> _m_NodeList = new List<WCGUIQueueBaseNode>();

	protected WCGUIQueueBaseNode _lastNode { 
		get {
			return _m_NodeList.Count == 0 ? null : _m_NodeList[_m_NodeList.Count - 1];
		} 
	}

	#region every untility

	/// <summary>
	/// Closes the top node with onCloseQuit and pushes _node in its place. On an empty stack, or
	/// when a non-null _checkLastNode is no longer on top, nothing happens and _node is not added.
	/// This method never re-enters lower nodes or triggers a tutorial check.
	/// </summary>
	public void quitCurAndAddNode(WCGUIQueueBaseNode _node, WCGUIQueueBaseNode _checkLastNode = null) {
		WCGUIQueueBaseNode a_node = null;
		a_node = _lastNode;
		if (a_node == null || (_checkLastNode != null && _checkLastNode != a_node)) {
			return;
		}
		_removeLastNode();
		a_node.QuitNode();
		a_node.onCloseQuit();
		if (_node == null) {
			return;
		}
		AddNode(_node);
	}

	public void AddNode(WCGUIQueueBaseNode _node) {
		if(_node == null) {
			return;
		}

		WCGUIQueueBaseNode a_tempNode = _lastNode;

		// A non-ADDITION node first pops every disabled or auto-removed node from the top,
		// stopping at the first kept one; an ADDITION node is laid over the stack as it is.
		// Example: [X, A, B] with A and B auto-removed and X kept, plus a non-addition N, gives
		// [X, N].
		if (_node.nodeType != EWCGUIQueueNodeType.ADDITION) {
			while (a_tempNode != null) {
				if (!a_tempNode.isEnable || a_tempNode.NeedAutoRemove) {
					_removeLastNode();
					a_tempNode.QuitNode();
					a_tempNode.onCloseQuit();
					a_tempNode = _lastNode;
				} else {
					break;
				}
			}
		}

		// Views beneath are quit but left in the list, so they can be entered again when this node
		// closes.
		if (_node.NeedEnterLastNode) {
			_quitLastViewNodes();
		}

		// A root node drops the whole list without quitting the nodes it drops.
		if (_node.isRootNode) {
			_m_NodeList.Clear();
		}

		_m_NodeList.Add(_node);
		_node.EnterNode();
	}

	public void quitaStageToLastStageDefualt(EWCGUIQueueStageType _type, bool _needResumeDefaultNode = true) {
		quitStage(_type, _needResumeDefaultNode);
		resetStageToDefault();
	}

	public void quitStageAndEnterLastNeedEnterNode(EWCGUIQueueStageType _type, bool _needResumeDefaultNode = true) {
		quitStage(_type, _needResumeDefaultNode);
		_enterLastNeedEnterNode();
	}

	/// <summary>
	/// Pops from the top every node that is disabled, auto-removed, of stage _type or of stage
	/// NONE, stopping at the first node that matches none of these.
	/// </summary>
	public void quitStage(EWCGUIQueueStageType _type, bool _needResumeDefaultNode = true) {
		WCGUIQueueBaseNode a_tempNode = _lastNode;
		bool a_bNeedEnterLastNode = false;
		bool a_bGotBack = false;
		while (a_tempNode != null) {
			if (!a_tempNode.isEnable || a_tempNode.NeedAutoRemove || a_tempNode.stageType == _type || a_tempNode.stageType == EWCGUIQueueStageType.NONE) {
				_removeLastNode();
				a_tempNode.QuitNode();
				a_tempNode.onCloseQuit();
                if (!a_bNeedEnterLastNode) {
				    a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
                }
				a_tempNode = _lastNode;
				a_bGotBack = true;
			} else {
				break;
			}
		}
		// With no re-entry wanted, a tutorial check is scheduled if anything was popped. When a
		// popped node needs re-entry and _needResumeDefaultNode is true, the method returns
		// without entering anything; the two wrappers above add their own step after it.
		if (!_needResumeDefaultNode || !a_bNeedEnterLastNode) {
			if (a_bGotBack) {
				_tryTriggerTutorial();
			}
			return;
		}

	}

	public void resetStageToDefault() {
		if (_m_NodeList.Count <= 0) {
			AddNode(_getDefaultRootNode());
		} 

		EWCGUIQueueStageType a_stageType = EWCGUIQueueStageType.NONE;
		WCGUIQueueBaseNode a_tempNode = null;
		// Walking top-down and overwriting on each non-null node leaves the stage of the lowest
		// non-null node; stages [MAIN, NONE, X] from bottom to top give MAIN.
		for (int i = _m_NodeList.Count - 1;i >= 0;--i) {
			a_tempNode = _m_NodeList[i];
			if (a_tempNode == null) {
				continue;
			}
			a_stageType = a_tempNode.stageType;
		}

		a_tempNode = _lastNode;
		// Pops top nodes of that stage, of stage NONE, disabled or auto-removed; if all of them
		// qualify, the stack ends empty.
		while (a_tempNode != null) {
			if (!a_tempNode.isEnable || a_tempNode.NeedAutoRemove || a_tempNode.stageType == a_stageType || a_tempNode.stageType == EWCGUIQueueStageType.NONE) {
				_removeLastNode();
				a_tempNode.QuitNode();
				a_tempNode.onCloseQuit();
				a_tempNode = _lastNode;
			} else {
				break;
			}
		}

		_enterDefaultWithStageType(a_stageType);
	}

	private void _enterDefaultWithStageType(EWCGUIQueueStageType _stageType) {
		if (_stageType == EWCGUIQueueStageType.MAIN) {
			AddNode(WCGGUIWndQueueMainNode.instance);
		}
	}

	public void quitToUIView(EWCGUIQueueStageType _type, EWCGUIQueueUIViewType _uiView) {
		WCGUIQueueBaseNode a_tempNode = _lastNode;
		bool a_bNeedEnterLastNode = false;
		bool a_bGotBack = false;
		while (a_tempNode != null) {
			// && binds tighter than ||, so this last test means the view type is set and differs
			// from _uiView; such nodes are popped too.
			if (!a_tempNode.isEnable || a_tempNode.NeedAutoRemove || a_tempNode.stageType == _type || a_tempNode.stageType == EWCGUIQueueStageType.NONE
				 || a_tempNode.nodeUIViewType != EWCGUIQueueUIViewType.NONE && a_tempNode.nodeUIViewType != _uiView) {
				_removeLastNode();
				a_tempNode.QuitNode();
				a_tempNode.onCloseQuit();
                if (!a_bNeedEnterLastNode) {
				    a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
                }
				a_tempNode = _lastNode;
				a_bGotBack = true;
			} else {
				break;
			}
		}
		if (!a_bNeedEnterLastNode) {
			if (a_bGotBack) {
				_tryTriggerTutorial();
			}
			return ;
		}
		_enterLastNeedEnterNode();
	}

	#endregion

	#region do ui rollback 
	private bool _m_bRollBackSwitch = true;

	/// <summary>
	/// With an empty stack, _onError offers to quit the game; a top node that refuses rollback gets
	/// onCannotEscBack and stays. Otherwise the top is popped with onRollBackQuit, not onCloseQuit.
	/// Lower views are then re-entered if that node had NeedEnterLastNode; else a tutorial check is
	/// scheduled.
	/// </summary>
	public void DoUIRollBackByEsc() {
		if (!_m_bRollBackSwitch) {
			return ;
		}
		bool a_bNeedEnterLastNode = true;
		WCGUIQueueBaseNode a_tempNode = null;
		a_tempNode = _lastNode;
		
		if(a_tempNode == null) {
			_onError();
			return;
		}

		if (!a_tempNode.IsCanRollBackQuit) {
			a_tempNode.onCannotEscBack();
			return;
		}

		_removeLastNode();
		a_tempNode.QuitNode();
		a_tempNode.onRollBackQuit();
		a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
		if (a_bNeedEnterLastNode) {
			_enterLastNeedEnterNode();
		} else {
			_tryTriggerTutorial();
		}
	}

	/// <summary>
	/// A non-null _checkLastNode that is not the top is handled like an empty stack.
	/// </summary>
	public void DoUIRollBackByEsc(WCGUIQueueBaseNode _checkLastNode) {
		if (!_m_bRollBackSwitch) {
			return ;
		}
		bool a_bNeedEnterLastNode = true;
		WCGUIQueueBaseNode a_tempNode = null;
		a_tempNode = _lastNode;
		if(a_tempNode == null || (_checkLastNode != null && _checkLastNode != a_tempNode)) {
			_onError();
			return;
		}
		if (!a_tempNode.IsCanRollBackQuit) {
			a_tempNode.onCannotEscBack();
			return;
		}

		_removeLastNode();
		a_tempNode.QuitNode();
		a_tempNode.onRollBackQuit();
		a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
		if (a_bNeedEnterLastNode) {
			_enterLastNeedEnterNode();
		} else {
			_tryTriggerTutorial();
		}
	}

	/// <summary>
	/// The top node's exact runtime type must equal _lastNodeType; a subclass or a null type goes
	/// to _onError.
	/// </summary>
	public void DoUIRollBackByEscByType(Type _lastNodeType) {
		if (!_m_bRollBackSwitch) {
			return ;
		}
		bool a_bNeedEnterLastNode = true;
		WCGUIQueueBaseNode a_tempNode = null;
		a_tempNode = _lastNode;
		if(a_tempNode == null || _lastNodeType != a_tempNode.GetType()) {
			_onError();
			return;
		}
		if (!a_tempNode.IsCanRollBackQuit) {
			a_tempNode.onCannotEscBack();
			return;
		}
		_removeLastNode();
		a_tempNode.QuitNode();
		a_tempNode.onRollBackQuit();
		a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
		if (a_bNeedEnterLastNode) {
			_enterLastNeedEnterNode();
		}  else {
			_tryTriggerTutorial();
		}
	}
	
	/// <summary>
	/// Pops only disabled nodes and ignores the rollback switch. A tutorial check is scheduled even
	/// if nothing was popped, unless a popped node asks for re-entry.
	/// </summary>
	public void DoUIRollBackAllDisableNode() {
		WCGUIQueueBaseNode a_tempNode = _lastNode;
		bool a_bNeedEnterLastNode = false;
		while (a_tempNode != null) {
			if (!a_tempNode.isEnable) {
				_removeLastNode();
				a_tempNode.QuitNode();
				a_tempNode.onCloseQuit();
                if (!a_bNeedEnterLastNode) {
				    a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
                }
				a_tempNode = _lastNode;
			} else {
				break;
			}
		}
		if (!a_bNeedEnterLastNode) {
			_tryTriggerTutorial();
			return;
		}
		_enterLastNeedEnterNode();
	}

	/// <summary>
	/// Ignores the rollback switch and IsCanRollBackQuit and uses onCloseQuit; an empty stack or a
	/// mismatched _checkLastNode returns silently, without the quit prompt.
	/// </summary>
	public void forceCloseLastNode(WCGUIQueueBaseNode _checkLastNode) {
		bool a_bNeedEnterLastNode = true;
		WCGUIQueueBaseNode a_tempNode = null;
		a_tempNode = _lastNode;
		if(a_tempNode == null || (_checkLastNode != null && _checkLastNode != a_tempNode)) {
			return;
		}
		_removeLastNode();
		a_tempNode.QuitNode();
		a_tempNode.onCloseQuit();
		a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
		if (a_bNeedEnterLastNode) {
			_enterLastNeedEnterNode();
		} else {
			_tryTriggerTutorial();
		}
	}

	public void forceCloseLastNodeByType(Type _lastNodeType) {
		bool a_bNeedEnterLastNode = true;
		WCGUIQueueBaseNode a_tempNode = null;
		a_tempNode = _lastNode;
		if(a_tempNode == null || _lastNodeType != a_tempNode.GetType()) {
			return;
		}
		_removeLastNode();
		a_tempNode.QuitNode();
		a_tempNode.onCloseQuit();
		a_bNeedEnterLastNode = a_tempNode.NeedEnterLastNode;
		if (a_bNeedEnterLastNode) {
			_enterLastNeedEnterNode();
		} else {
			_tryTriggerTutorial();
		}
	}

	/// <summary>
	/// Quits the highest main view node and every node above it, as _enterLastNeedEnterNode enters
	/// them again; with no main view node the whole stack is quit. Nodes stay in the list.
	/// </summary>
	protected void _quitLastViewNodes() {
		if (_m_NodeList.Count <= 0) {
			return ;
		}
		WCGUIQueueBaseNode a_tempNode = null;
		for (int i = _m_NodeList.Count - 1; i >= 0; --i) {
			a_tempNode = _m_NodeList[i];
			if (a_tempNode == null) {
				continue;
			}
			if (a_tempNode.IsMainViewNode) {
				for (int j = i; j < _m_NodeList.Count; ++j) {
					a_tempNode = _m_NodeList[j];
					a_tempNode.QuitNode();
				}
				return ;
			}
		}
		for (int i = 0; i < _m_NodeList.Count; ++i) {
			a_tempNode = _m_NodeList[i];
			a_tempNode.QuitNode();
		}
	}

	/// <summary>
	/// An empty stack gets the default root via AddNode, which enters it. Otherwise disabled top
	/// nodes are popped, then the highest main view node and every node above it are entered from
	/// bottom to top, or the whole stack is entered if there is no main view node. Example: [R, M,
	/// A] with only M a main view node enters M, then A, and not R.
	/// </summary>
	protected void _enterLastNeedEnterNode() {
		if (_m_NodeList.Count <= 0) {
			AddNode(_getDefaultRootNode());
			return ;
		}
		WCGUIQueueBaseNode a_tempNode = _lastNode;
		while (a_tempNode != null) {
			if (!a_tempNode.isEnable) {
				_removeLastNode();
				a_tempNode.QuitNode();
				a_tempNode.onCloseQuit();
				a_tempNode = _lastNode;
			} else {
				break;
			}
		}
		a_tempNode = null;
		for (int i = _m_NodeList.Count - 1; i >= 0; --i) {
			a_tempNode = _m_NodeList[i];
			if (a_tempNode == null) {
				continue;
			}
			if (a_tempNode.IsMainViewNode) {
				for (int j = i; j < _m_NodeList.Count;++j) {
					a_tempNode = _m_NodeList[j];
					a_tempNode.EnterNode();
				}
				return ;
			}
		}
		for (int i = 0; i < _m_NodeList.Count; ++i) {
			a_tempNode = _m_NodeList[i];
			a_tempNode.EnterNode();
		}
	}

	public void OpenRollBack() {
		_m_bRollBackSwitch = true;
	}

	public void CloseRollBack() {
		_m_bRollBackSwitch = false;
	}

	/// <summary>
	/// Drops every node without calling QuitNode or any quit callback.
	/// </summary>
	public void Clear() {
		_m_NodeList.Clear();
	}

	/// <summary>
	/// Requests a game exit at once when the SDK has its own exit tip box. Otherwise it shows a
	/// two-button message in which only the last-passed callback requests the exit.
	/// </summary>
	protected void _onError() {
		if (WCGSingleton<WCGSDKDataMgr>.instance.isHaveSDKExitTipBox) {
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqExitGame();
		} else {
            WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*quit_game"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*play_more"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*quit"), delegate() {
                WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqExitGame();
            });
        }
	}

	protected WCGUIQueueBaseNode _getDefaultRootNode() {
		return WCGGUIWndQueueMainNode.instance;
	}
	#endregion

	#region modify queue
	protected WCGUIQueueBaseNode _removeLastNode() {
		if (_m_NodeList.Count <= 0) {
			return null;
		}
		WCGUIQueueBaseNode a_retNode = _m_NodeList[_m_NodeList.Count - 1];
		_m_NodeList.RemoveAt(_m_NodeList.Count - 1);
		return a_retNode;
	}

	/// <summary>
	/// Gives up unless the current game stage and the scene from getCurScene(1) are the basic
	/// types, that scene is initialised, and both want tutorial checks.
	/// </summary>
	private void _tryTriggerTutorial() {
        if (!(ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage)
            || !((_ATWCGBasicGameStage)ALGameStageCore.instance.curGameStage).needCheckTutorial
            || !(ALSceneCore.instance.getCurScene(1) is _AWCGBasicUIScene)
            || !ALSceneCore.instance.getCurScene(1).isInited 
            || !((_AWCGBasicUIScene)ALSceneCore.instance.getCurScene(1)).needCheckTutorial ) 
        {
            return;
        }
        // 需要下一帧检测，因为要在跳战斗以及更换场景之后去检查。
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate () {
            // The tutorial flag is read when the task runs, so a tutorial started before then
            // suppresses the message.
            if (WCGSingleton<WCGGame>.instance.isInTutorial){
                return;
            }
            WinMsg.SendMsg(WinMsgType.TRIGGER_TUTORIAL);
        }));
    }
	#endregion
}
