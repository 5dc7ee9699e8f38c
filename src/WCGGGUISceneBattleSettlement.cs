/*
 * The battle result scene. On entry it loads every window of the settlement window manager, and
 * when that finishes it marks the scene inited. Once inited, it queues a battle result node with
 * the UI queue manager. On quit it discards the windows, drops its manager reference and closes
 * the data analysis added scene if that scene is open. ReturnToMain ends the battle stage and
 * closes the same data analysis scene.
 */
using UnityEngine;

using GarvaFen;

//! 战斗结算场景。
public class WCGGGUISceneBattleSettlement : _ATWCGBasicUIScene<WCGGGUISceneBattleSettlement>
{
    // 场景中的结算信息使用的界面管理。
    private WCGGGUIBattleSettlementWndMgr _m_wndMgr;

    //! 构造函数。
    public WCGGGUISceneBattleSettlement()
    {
    }

    //! 进入场景。
    protected override void _onEnterScene()
    {
        // The window manager loads its windows on each entry and discards them on quit, so no
        // window state carries over between results.
        _m_wndMgr = WCGGGUIBattleSettlementWndMgr.instance;
        _m_wndMgr.loadAllObj(setSceneInited);
    }
    //! 退出场景。
    protected override void _onQuitScene()
    {
        // The null check covers a quit that happens without a prior entry, when no manager is held
        // yet.
        if (_m_wndMgr != null)
        {
            _m_wndMgr.discardAllObj();
        }
        _m_wndMgr = null;

        // The data analysis scene is quit only when it is entered, so calling quitScene on a
        // closed scene is avoided.
        if (WCGGGUIAddSceneDataAnalysis.instance.isEntered)
        {
            WCGGGUIAddSceneDataAnalysis.instance.quitScene();
        }
    }
    //! 场景初始化完毕。
    protected override void _onSceneInited()
    {
        // A battle result node is queued only after all settlement windows have loaded.
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGGUIWndQueueBattleResultNode());
    }

	//! 返回主界面。
	public void ReturnToMain()
	{
		// ReturnToMain quits the battle only if a stage instance exists. The data analysis scene
		// is then closed, just as on scene quit.
		if(_AWCGGStageBattle.instance != null)
		{
			_AWCGGStageBattle.instance.QuitBattle();
		}

		if(WCGGGUIAddSceneDataAnalysis.instance.isEntered)
		{
			WCGGGUIAddSceneDataAnalysis.instance.quitScene();
		}
	}

	//! 场景类型。
	public override EWCGUISceneType sceneType
	{
		get{ return EWCGUISceneType.BATTLE_RESULT; }
	}
    //! 是否需要检查引导。
	public override bool needCheckTutorial
	{
        // 结算界面统一开启引导。
		get{ return true; }
	}
    //! 是否可以显示获得物品提示界面。
    public override bool canShowGetItemNotice
    {
        get { return true; }
    }
    //! UI场景上的摄像机显示层次类型。
    public override EWCGUIViewType viewType
    {
        get { return EWCGUIViewType.DEFAULT; }
    }

    //! 协助数据检查完成。
    protected override void _onSceneCheckDone()
    {
    }
    //! 摄像机层级切换之后的处理。
    protected override void _onEnterView(EWCGUIViewType _viewType)
    {
    }
}
