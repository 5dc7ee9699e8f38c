/// <summary>
/// Abstract base for every entry on the UI queue stack. Stage and node type are fixed at
/// construction, and subclasses supply the flags and the enter, quit and callback hooks that the
/// queue manager reads and calls as it pushes and pops.
/// </summary>
public abstract class WCGUIQueueBaseNode {
	/// 当前节点在队列中的阶段
	public WCGUIQueueBaseNode(EWCGUIQueueStageType _stageType, EWCGUIQueueNodeType _nodeType) {
		_m_eStageType = _stageType;
		_m_eNodeType = _nodeType;
	}

	/// <summary>
	/// This is the only constructor that sets the UI view type; the other leaves it at the enum's
	/// zero value.
	/// </summary>
	public WCGUIQueueBaseNode(EWCGUIQueueStageType _stageType, EWCGUIQueueNodeType _nodeType, EWCGUIQueueUIViewType _nodeUIViewType) {
		_m_eStageType = _stageType;
		_m_eNodeType = _nodeType;
		_m_eUIViewType = _nodeUIViewType;
	}

	#region params
	public abstract bool IsCanRollBackQuit { get; }
	public abstract bool NeedAutoRemove { get; }
	public abstract bool NeedEnterLastNode { get; }
	public abstract bool isEnable { get; }
	#endregion

	#region trigger
	public abstract void EnterNode();
	public abstract void onRollBackQuit();
	public abstract void onCloseQuit();
	public abstract void QuitNode();
	//node's parent node
	public abstract WCGUIQueueBaseNode makeParentNode();
	public virtual void onCannotEscBack() {}
	#endregion

	#region params getter and setter
	private EWCGUIQueueNodeType _m_eNodeType;
	public EWCGUIQueueStageType stageType {
		get {
			return _m_eStageType;
		}
	}

	private EWCGUIQueueStageType _m_eStageType;
	public EWCGUIQueueNodeType nodeType {
		get {
			return _m_eNodeType;
		}
	}

	private EWCGUIQueueUIViewType _m_eUIViewType;
	public EWCGUIQueueUIViewType nodeUIViewType {
		get {
			return _m_eUIViewType;
		}
	}

	public virtual bool isRootNode {
		get {
			return false;
		}
	}

	/// <summary>
	/// Defaults to NeedEnterLastNode, so a node that wants the views beneath re-entered also marks
	/// where view entering and quitting start.
	/// </summary>
	public virtual bool IsMainViewNode {
		get {
			return NeedEnterLastNode;
		}
	}
	#endregion
}
