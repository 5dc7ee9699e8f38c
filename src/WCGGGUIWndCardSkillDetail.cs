/*
 * Singleton window on the ADDITION layer that shows one skill's detail popup. The showWnd overload
 * hands a callback to the base show; that callback fills in the skill text, icon and card-or-hero
 * markers, then moves the window next to a given screen point. Init binds the close button and
 * wraps the skill icon image. Reset releases the icon texture, while discard drops the wrapper.
 * Closing goes through the UI queue manager's Esc rollback rather than hiding this window
 * directly.
 */
using System;
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndCardSkillDetail : _AWCGGGUIBasicWnd<WCGGGUIMonoCardSkillDetail>{

	protected WCGGGUIWndCardSkillDetail():base(EALUIWndLayer.ADDITION){}
	public static WCGGGUIWndCardSkillDetail instance{
		get{ 
			if(_g_instance == null){
				_g_instance = new WCGGGUIWndCardSkillDetail();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath{
		get{
			return WCGGGUIMonoCardSkillDetail.assetPath;
		}
	}
	protected override string _monoObjName{
		get{
			return WCGGGUIMonoCardSkillDetail.objName;
		}
	}

	protected override ALResourceCore _resourceCore {
		get{
			return WCGGameResCore.instance;
		}
	}

	protected override void _onShowWnd (){}
	protected override void _onHideWnd (){}

	public void showWnd(long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPo){
		// Both steps are put into the callback passed to the base showWnd instead of running
		// immediately.
		showWnd(()=>{
			_setSkillDetail(_cardId, _cardLevel, _skillRef);
			_setWndPos(_showPo);
		});
	}

	
	
	protected override void _onReset (){
		if(_m_wSkillIconWnd != null){
			_m_wSkillIconWnd.discardTexture();
		}
	}

	protected override void _onDiscard (){
		if(_m_wSkillIconWnd != null){
			_m_wSkillIconWnd.discard();
		}
		_m_wSkillIconWnd = null;
	}

	protected override void _onWndInitDone (){
		if(wnd == null)
			return;
		ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
		if(wnd.imgSkillIcon != null){
			_m_wSkillIconWnd = new WCGGuiWndSprite(wnd.imgSkillIcon);
		}
	}

	private void _setSkillDetail(long _cardId, int _cardLevel, WCGSkillRefObj _skillRef){
		if(_skillRef == null)
			return;

		string strSkillDesc = string.Empty;
		// The translated description is used as a format string filled with desc_args. If
		// formatting throws, for example a "{1}" placeholder with only one argument, the error is
		// logged and the description stays empty while the name, condition and icon are still set.
		try{
			strSkillDesc = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.desc), _skillRef.desc_args.ToArray());
		}catch(Exception _e){
			Debug.LogError(_e.ToString());
		}

		ALUGUICommon.setLabelTxt(wnd.txtDesc,strSkillDesc);
		ALUGUICommon.setLabelTxt(wnd.txtSkillName,WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.name));
		ALUGUICommon.setLabelTxt(wnd.txtCondition,WCGSingleton<WCGTextTranslate>.instance.getLanguage(_skillRef.condition_desc));
		
		if(_m_wSkillIconWnd != null){
			_m_wSkillIconWnd.setTexture(_skillRef.icon);
		}

		WCGActorRefObj _cardRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_cardId);
		// An id missing from actorMap hides both markers; a NORMAL actor shows only the card
		// marker and a HERO only the hero marker.
		ALUGUICommon.setGameObjEnable(wnd.whenIsCardShow, _cardRef != null && _cardRef.actor_type == EWCGActorType.NORMAL);
		ALUGUICommon.setGameObjEnable(wnd.whenIsHeroShow, _cardRef != null && _cardRef.actor_type == EWCGActorType.HERO);
	}

	private void _setWndPos(Vector2 _screenPos){
		if(wnd == null){
			return;
		}
		Vector2 _fitPo;
		// Converts the screen point into rectWindow's local space using the full canvas's camera.
		// It then shifts that point right by half the window width and adds it to the current
		// anchoredPosition. Example: width 400, local point (100, 50) and anchoredPosition (0, 0)
		// give a new position of (300, 50).
		RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.rectWindow, _screenPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out _fitPo);
		_fitPo.Set(_fitPo.x + (wnd.rectWindow.rect.width * 0.5f), _fitPo.y);
		ALUGUICommon.setUIPos(wnd.rectWindow, wnd.rectWindow.anchoredPosition + _fitPo);
	}

	private void _onClickCloseBtn(GameObject _go){
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}
	

	private static WCGGGUIWndCardSkillDetail _g_instance = new WCGGGUIWndCardSkillDetail();

	private WCGGuiWndSprite		_m_wSkillIconWnd;
}
