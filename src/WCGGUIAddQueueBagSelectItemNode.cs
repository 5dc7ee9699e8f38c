/*
 * Addition-type queue node that, when entered, opens the bag item-selection scene. It passes that
 * scene the goods list, the required selection count and both callbacks stored at construction,
 * and it closes that scene when quit. The node allows Esc rollback, is marked for auto-removal and
 * never asks for the views beneath to be re-entered.
 */
using System;
using System.Collections.Generic;

public class WCGGUIAddQueueBagSelectItemNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueBagSelectItemNode(
    	List<WCGGoodsPriceInfoObj>  _uniformIdToNumList
    	,int _needSelectNum
    	,Action<List<int>> _acConfirm
    	,Action _acCancel
   		): base(EWCGUIQueueStageType.NONE,EWCGUIQueueNodeType.ADDITION)
   	{
   		// The list and delegates are kept by reference and handed to the scene on every EnterNode,
   		// so entering again shows the same list object and callbacks.
   		_m_uniformIdToNumList = _uniformIdToNumList;
   		_m_iNeedSelectNum = _needSelectNum;
   		_m_acConfirmByIndex = _acConfirm;
   		_m_acCancel = _acCancel;
   	}
   	
   	private List<WCGGoodsPriceInfoObj> _m_uniformIdToNumList;
	private int _m_iNeedSelectNum;
	private Action<List<int>> _m_acConfirmByIndex;
	private Action _m_acCancel;

	public override bool IsCanRollBackQuit {
		get {
			return true;
		}
	}

	public override bool NeedAutoRemove {
		get {
			return true;
		}
	}

	public override bool NeedEnterLastNode {
		get {
			return false;
		}
	}

	public override bool isEnable {
		get {
			return true;
		}
	}

	public override void EnterNode() {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBagSelectItem>.instance.showScene(_m_uniformIdToNumList,_m_iNeedSelectNum,_m_acConfirmByIndex,_m_acCancel);
	}

	public override void QuitNode() {
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBagSelectItem>.instance.quitScene();
	}

	public override void onRollBackQuit() {
	}

	public override void onCloseQuit() {
	}

	public override WCGUIQueueBaseNode makeParentNode() {
		return WCGGUIWndQueueMainNode.instance;
	}
}
