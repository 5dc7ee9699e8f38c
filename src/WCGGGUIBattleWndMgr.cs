/*
 * Gives the base manager the 27 windows of the live battle screen, in the order they are added,
 * and exposes one shared manager through instance. The symbol defined here applies to this file
 * only, as C# limits #define to its own file. Some of these windows are also listed by the replay
 * and test battle managers.
 */
#define __CLICK_BATTLE_RES_FACE__

using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIBattleWndMgr : _AALUIWndMgr
{
	/// <summary>
	/// Passes true to the base, as most managers here do; the constructor is protected, so instance
	/// is the way in.
	/// </summary>
	protected WCGGGUIBattleWndMgr() : base(true)
	{

	}

	public static WCGGGUIBattleWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIBattleWndMgr();
			return _g_instance;
		}
	}
	
	/// <summary>
	/// Set by the initializer, so the getter's null check matters only if this field is null.
	/// </summary>
	private static WCGGGUIBattleWndMgr _g_instance = new WCGGGUIBattleWndMgr();

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// With no list there is nowhere to record entries, so the method returns at once.
		if (null == _recList)
			return;

		_recList.Add(WCGGGUIWndBattleBar.instance);
		// The two blood bar windows, the tips window and the drag cancel window also appear in the
		// test battle manager's list.
		_recList.Add(WCGGGUIWndBlood.instance);	
		_recList.Add(WCGGGUIWndBloodNoOp.instance);	
		_recList.Add(WCGGGUIWndBattleRes.instance);	
		_recList.Add(WCGGGUIWndBattleTagGrid.instance);
		_recList.Add(WCGGGUIWndBattleTips.instance);	
		_recList.Add(WCGGGUIWndBattleTopBar.instance);	
		_recList.Add(WCGGGUIWndBattleAnimTips.instance);
		_recList.Add(WCGGGUIWndSelectedDispatchTip.instance);
		_recList.Add(WCGGGUIWndBattleRecOperationBar.instance);	// 强制侧边栏
		_recList.Add(WCGGGUIWndBattleAutoResurrectActorBar.instance);
		_recList.Add(WCGGGUIWndBattleTechnologyTrees.instance);	//科技树
		_recList.Add(WCGGGUIWndBattleDragCancel.instance); //拖拽卡牌返回//
		_recList.Add(WCGGGUIWndHeroSkill.instance);  //主角技能卡
		_recList.Add(WCGGGUIWndUseTeamSkillOpBar.instance);//使用群雄技能
		// WCGGGUIWndBattle and WCGGGUIWndBattleTips are also in the replay manager's list.
		_recList.Add(WCGGGUIWndBattle.instance);
        _recList.Add(WCGGGUIWndFaceList.instance);

		_recList.Add(WCGGGUIWndBattleSurrenderTipBar.instance);
		_recList.Add(WCGGGUIWndBattleCommunication.instance);		// 快捷消息与表情
		_recList.Add(WCGGGUIWndBattleQuickMessageNotice.instance);
		_recList.Add(WCGGGUIWndBattleVoiceBar.instance);
		_recList.Add(WCGGGUIWndBattlePlayerDetail.instance);
		_recList.Add(WCGGGUIWndBattleTask.instance);				// 战斗任务
		_recList.Add(WCGGGUIWndBattleContinueKillBar.instance);	// 连杀
		_recList.Add(WCGGGUIWndBattlePreOperationBar.instance);	// 预操作
		_recList.Add(WCGGGUIWndBattleFriendPopulationBar.instance);	// 友方人口
		_recList.Add(WCGGGUIWndBattleWarnings.instance);			// 警告提示
	}
}
