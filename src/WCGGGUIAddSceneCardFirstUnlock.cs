/*
 * Shows the first-unlock screen for a card, made of an unlock window and a skill-info window that
 * load side by side. A step counter set to two collects both load callbacks and then calls
 * setSceneInited, after which _onSceneInited shows both windows. EnterScene fills the windows
 * through regEnterDelegate, working either from an item or from a card id, and registers the
 * caller's quit action. The skill-detail popup loads and shows independently of the scene state.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 卡牌第一次解锁添加场景.
/// </summary>
public class WCGGGUIAddSceneCardFirstUnlock : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>
{
	/// <summary>
	/// Created anew on each entry and cleared on quit, so counts from an earlier entry never carry
	/// over.
	/// </summary>
	private ALStepCounter _m_scStep;

	/// <summary>
	/// 构造函数.
	/// </summary>
	public WCGGGUIAddSceneCardFirstUnlock()
	{
	}

	protected override void _onEnterScene()
	{
		_m_scStep = new ALStepCounter();
		_m_scStep.chgTotalStepCount(2);
		_m_scStep.regAllDoneDelegate( setSceneInited);
		WCGGGUIWndCardFirstUnlock.instance.load(_m_scStep.addDoneStepCount);
		WCGGGUIWndCardFirstUnlockSkillInfo.instance.load(_m_scStep.addDoneStepCount);
	}
	
	protected override void _onQuitScene()
	{
		WCGGGUIWndCardFirstUnlock.instance.discard();
		WCGGGUIWndCardFirstUnlockSkillInfo.instance.discard();
		if(null != _m_scStep)
		{
			_m_scStep.resetAll();
		}
		_m_scStep = null;
	}
	
	protected override void _onSceneInited()
	{
		WCGGGUIWndCardFirstUnlock.instance.showWnd();
		WCGGGUIWndCardFirstUnlockSkillInfo.instance.showWnd();
	}

	/// <summary>
	/// 进入场景.
	/// <param name="_itemShowInfo">道具信息（需保证为卡牌）</param>
	/// </summary>
	public void EnterScene(WCGItemShowInfo _itemShowInfo, System.Action _onQuitDelegate = null)
	{
		enterScene();
		// The unlock window is refreshed even for a null item; the skill-info window is refreshed
		// only when the item exists and its subId resolves to card info.
		regEnterDelegate(()=>{
			// 刷新窗口信息
			WCGGGUIWndCardFirstUnlock.instance.refreshWnd(_itemShowInfo);
			// 刷新卡牌详细技能信息窗口
			if(null == _itemShowInfo || null == _itemShowInfo.item)
			{
				return;
			}
			WCGCardInfo lCardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_itemShowInfo.item.subId);
			if(null == lCardInfo)
			{
				return;
			}
			WCGGGUIWndCardFirstUnlockSkillInfo.instance.refreshCard(lCardInfo);
		});
		regQuitDelegate(_onQuitDelegate);
	}

	/// <summary>
	/// 进入场景.
	/// </summary>
	/// <param name="_actorId">卡牌ID.</param>
	public void EnterScene(long _actorId, System.Action _onQuitDelegate = null)
	{
		enterScene();
		regEnterDelegate(()=>{
			// 刷新窗口信息
			WCGGGUIWndCardFirstUnlock.instance.refreshWnd(_actorId);
			// 刷新卡牌详细技能信息窗口
			WCGCardInfo lCardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_actorId);
			// If no card info is found for the id, only the unlock window has been refreshed.
			if(null == lCardInfo)
			{
				return;
			}
			WCGGGUIWndCardFirstUnlockSkillInfo.instance.refreshCard(lCardInfo);
		});
		regQuitDelegate(_onQuitDelegate);
	}

	/// <summary>
	/// 显示卡牌技能详情.
	/// </summary>
	public void showCardSkillDetail(long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPos)
	{
		if(WCGGGUIWndCardFirstUnlockSkillDetail.instance.isLoaded)
		{
			WCGGGUIWndCardFirstUnlockSkillDetail.instance.showWnd(_cardId, _cardLevel, _skillRef, _showPos);
		}
		else
		{
			WCGGGUIWndCardFirstUnlockSkillDetail.instance.load(()=>{
				WCGGGUIWndCardFirstUnlockSkillDetail.instance.showWnd(_cardId, _cardLevel, _skillRef, _showPos);
			});
		}
	}

	/// <summary>
	/// 卡牌技能详情.
	/// </summary>
	public void hideCardSkillDetail()
	{
		WCGGGUIWndCardFirstUnlockSkillDetail.instance.hideWnd();
	}
}
