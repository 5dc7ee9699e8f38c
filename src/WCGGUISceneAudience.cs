/*
 * The spectator scene. On entry it loads all seven windows of the audience window manager, and on
 * quit it discards them. Once loading finishes, init shows only the battle tips and camp info
 * windows and hides the rest. A later refreshSceneInfo call shows the full spectator layout. The
 * overrides turn off tutorial checks and item notices and use the AUDIENCE camera view.
 */
using UnityEngine;

using GarvaFen;

//! 观赛场景。
public class WCGGUISceneAudience : _ATWCGBasicUIScene<WCGGUISceneAudience>
{
    //! 构造函数。
    public WCGGUISceneAudience()
    {
    }

    //! 进入场景
    protected override void _onEnterScene()
    {
        WCGGGUIAudienceWndMgr.instance.loadAllObj(setSceneInited);
    }

    //! 退出场景
    protected override void _onQuitScene()
    {
        WCGGGUIAudienceWndMgr.instance.discardAllObj();
    }

    //! 场景初始化完毕。
    protected override void _onSceneInited()
    {
        // The battle, blood, control and opponent team windows start hidden until refreshSceneInfo
        // shows them. The replay top bar is left untouched here.
        WCGGGUIWndBloodNoOp.instance.hideWnd();
        WCGGGUIWndBattle.instance.hideWnd();
        WCGGGUIWndBattleTips.instance.showWnd();
        WCGGGUIWndBattleAudienceComtrol.instance.hideWnd();
        WCGGGUIWndReplayOpponentTeam.instance.hideWnd();
		WCGGGUIWndAudienceCampInfo.instance.showWnd ();
    }

    //! 刷新场景信息。
    public void refreshSceneInfo()
    {
        // Shows the battle, blood, control, top bar, camp info and opponent team windows, and
        // switches the blood window to its BLOOD view.
        WCGGGUIWndBattle.instance.showWnd();
        WCGGGUIWndBloodNoOp.instance.showWnd();
        WCGGGUIWndBloodNoOp.instance.bloodNoOpView = EWCGBloodNoOpView.BLOOD;
		WCGGGUIWndBattleAudienceComtrol.instance.showWnd();
        
        WCGGGUIWndReplayTopBar.instance.showWnd();
		WCGGGUIWndAudienceCampInfo.instance.showWnd();
        WCGGGUIWndReplayOpponentTeam.instance.showWnd();
    }

    //! 场景类型。
    public override EWCGUISceneType sceneType
    {
        get { return EWCGUISceneType.AUDIENCE; }
    }
    //! 是否需要检查引导。
    public override bool needCheckTutorial
    {
        get { return false; }
    }
    //! 是否可以显示获得物品提示界面。
    public override bool canShowGetItemNotice
    {
        get { return false; }
    }
    //! UI场景上的摄像机显示层次类型。
    public override EWCGUIViewType viewType
    {
        get { return EWCGUIViewType.AUDIENCE; }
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
