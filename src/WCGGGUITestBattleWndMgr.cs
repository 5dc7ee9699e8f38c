/*
 * Gives the base manager the test battle view plus the blood bar, tips and drag cancel windows
 * also used by the live battle manager. The test battle scene loads and discards this set through
 * instance. The #define applies to this file only.
 */
#define __CLICK_BATTLE_RES_FACE__

using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUITestBattleWndMgr : _AALUIWndMgr
{
	private static WCGGGUITestBattleWndMgr _g_instance = null;

	public WCGGGUITestBattleWndMgr()
		: base(true)
	{

	}

	public static WCGGGUITestBattleWndMgr instance
	{
		get
		{
			// Built on the first read.
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUITestBattleWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		//添加子窗口
		_recList.Add(WCGGGUIWndTestBattle.instance);//实战测试界面
		_recList.Add(WCGGGUIWndBlood.instance);	//战斗界面血栏
		_recList.Add(WCGGGUIWndBloodNoOp.instance);	//战斗界面血栏
		_recList.Add(WCGGGUIWndBattleTips.instance);//战斗界面提示栏
		_recList.Add(WCGGGUIWndBattleDragCancel.instance);//实战测试界面拖动卡牌返回
        
	}
}
