/*
 * Singleton window on the ADDITION layer that shows a surrender tip line. It keeps no state of its
 * own beyond its mono, and its lifecycle hooks do nothing.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleSurrenderTips : _AWCGGGUIBasicWnd <WCGGGUIMonoBattleSurrenderTips> {
	protected WCGGGUIWndBattleSurrenderTips():base(EALUIWndLayer.ADDITION){}
	public static WCGGGUIWndBattleSurrenderTips instance{
		get{ 
			if(_g_instance == null){
				_g_instance = new WCGGGUIWndBattleSurrenderTips();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath{
		get{
			return WCGGGUIMonoBattleSurrenderTips.assetPath;
		}
	}
	protected override string _monoObjName{
		get{
			return WCGGGUIMonoBattleSurrenderTips.objName;
		}
	}
	
	protected override ALResourceCore _resourceCore {
		get{
			return WCGGameResCore.instance;
		}
	}
	
	protected override void _onShowWnd (){
	}
	protected override void _onHideWnd (){}

	protected override void _onReset (){}
	protected override void _onDiscard (){}
	
	protected override void _onWndInitDone (){
		if(null == wnd) {
			return;
		}
		
	}

	public void setTip(string _tip)
	{
		// A tip set while the window is hidden or not yet created is dropped rather than stored,
		// so it has to be set again after the window is shown.
		if(wnd == null || !isShow){
			return;
		}
		ALUGUICommon.setLabelTxt(wnd.txtSurrenderTip, _tip);
	}

	
	private static WCGGGUIWndBattleSurrenderTips _g_instance = new WCGGGUIWndBattleSurrenderTips();
}
