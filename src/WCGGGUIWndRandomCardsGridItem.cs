/*
 * One clickable entry in the random-cards grid, shown either as a card or hero icon with a level,
 * or as a race icon with its name. Init wraps the hero texture, card texture and race sprite and
 * binds the button. Reset releases their textures and discard drops the wrappers. setItemInfo and
 * setRaceInfo set _is_race, which decides whether a click requests the stored race id or the
 * stored card index.
 */
using UnityEngine;
using GarvaFen;

public class  WCGGGUIWndRandomCardsGridItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoRandomCardsGridItem>{

	private WCGGuiWndTexture _m_wRowImage_hero;
	private WCGGuiWndTexture _m_wRowImage_card;
	private WCGGuiWndSprite  _m_wSprite;

	/// <summary>
	/// Both stay -1 until setItemInfo or setRaceInfo stores a value.
	/// </summary>
	private int  _m_index   = -1;
	private int  _m_raceId  = -1;
	private bool _is_race = false;
	public WCGGGUIWndRandomCardsGridItem(WCGGGUIMonoRandomCardsGridItem _wnd):base(_wnd){}
	
	protected override void _onDiscard (){
		if(_m_wRowImage_hero != null){
			_m_wRowImage_hero.discard();
		}
		_m_wRowImage_hero = null;
		if(_m_wRowImage_card != null){
			_m_wRowImage_card.discard();
		}
		_m_wRowImage_card = null;
		if(_m_wSprite != null){
			_m_wSprite.discard();
		}
		_m_wSprite = null;
	}

	protected override void _onHideWnd(){}

	protected override void _onReset (){
		if(_m_wRowImage_hero != null){
			_m_wRowImage_hero.discardTexture();
		}
		if(_m_wRowImage_card != null){
			_m_wRowImage_card.discardTexture();
		}
		if(_m_wSprite != null){
			_m_wSprite.discardTexture();
		}
	}

	protected override void _onShowWnd(){}
	protected override void _onWndInitDone (){
		if(null == wnd) {
			return;
		}
		_m_wRowImage_hero = new WCGGuiWndTexture(wnd.texHeroIcon);
		_m_wRowImage_card = new WCGGuiWndTexture(wnd.texIcon);
		_m_wSprite = new WCGGuiWndSprite(wnd.icon);
		
		ALUGUICommon.combineBtnClick(wnd.btn, _onClickBtn);
	}

	private void _onClickBtn(GameObject _go){
		// Example: after setTeamLineupData with three actors, clicking the second item sends the
		// choose-card request with index 1; after setRaceInfo(5) a click sends the choose-race
		// request with 5.
		if(_is_race){
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_005_ReqChooseRace(_m_raceId));
		}else{
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_004_ReqChooseCard(_m_index));
		}
	}

	public void setItemInfo(WCGTeamMemberLineUpActorInfo _info,int _index, bool _isEquitableArena = false){
		if(_info == null || _info.ActorRefObj == null)
			return;
		_is_race = false;
		int _cardLevel = _info.Level;
		_m_index = _index;
		// In equitable arena mode the shown level is replaced by the level from the actor's
		// quality entry. If no quality entry exists, the method returns with the index already
		// stored but the visuals unchanged.
		if(_isEquitableArena) {
			WCGActorQualityRefObj _actorQualityRef = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int) _info.ActorRefObj.quality);
			if(_actorQualityRef == null) {
				return;
			}
			_cardLevel = _actorQualityRef.equitable_arena_lv;
		}
		setInfoInfo(_info.ActorRefObj.icon,_cardLevel,_info.ActorRefObj.actor_type == EWCGActorType.HERO);
	}

	public void setRaceInfo(int _raceId){
		WCGRaceRefObj _raceInfo = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_raceId);
		// An unknown race id returns before _is_race and _m_raceId change, so a click keeps
		// sending the previous choice.
		if(_raceInfo == null)
			return;
		_is_race = true;
		_m_raceId = _raceId;
		// Race display reuses the card layout: heroGo is hidden and txtNum shows the translated
		// race name instead of a level.
		ALUGUICommon.setGameObjEnable(wnd.heroGo,false);
		ALUGUICommon.setGameObjEnable(wnd.itemGo,true); 
		ALUGUICommon.setLabelTxt(wnd.txtNum,WCGSingleton<WCGTextTranslate>.instance.getLanguage(_raceInfo.race_name));
		if(_m_wSprite !=null){
			_m_wSprite.setTexture(_raceInfo.race_icon);
		}
	}

	public void setInfoInfo(WCGGTextureIndex _texIndex,int _cardLevel, bool _isHero){
		// Heroes use the hero texture and label under heroGo, other actors the card texture and
		// label under itemGo, and exactly one of the two groups is left enabled.
		if(_isHero){
			if(_m_wRowImage_hero != null){
				_m_wRowImage_hero.setTexture(_texIndex);
			}
			ALUGUICommon.setLabelTxt(wnd.txtHeroNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level",_cardLevel));
			ALUGUICommon.setGameObjEnable(wnd.heroGo,true);
			ALUGUICommon.setGameObjEnable(wnd.itemGo,false);
		}else{
			if(_m_wRowImage_card != null){
				_m_wRowImage_card.setTexture(_texIndex);
			}
			ALUGUICommon.setLabelTxt(wnd.txtNum,WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level",_cardLevel));
			ALUGUICommon.setGameObjEnable(wnd.heroGo,false);
			ALUGUICommon.setGameObjEnable(wnd.itemGo,true); 
		}
	}
}
