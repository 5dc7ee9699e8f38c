/// <summary>
/// Runs the team member screen as a UI scene. On entry it loads all windows of the team member
/// manager behind a one-step counter whose all-done callback is setSceneInited. _onSceneInited
/// shows the member list and center tips. EnterScene registers a back action before entering, and
/// both the constructor and quitting clear it, so each entry gets a back action only through
/// EnterScene. Quitting discards the manager's windows.
/// </summary>
public class WCGGUISceneTeamMember : _ATWCGBasicUIScene<WCGGUISceneTeamMember>
{
	// such as "WCGGUISceneTransformation"
	public override EWCGUISceneType sceneType
	{
		get { return EWCGUISceneType.TEAM_MEMBER; }
	}
	
	public WCGGUISceneTeamMember()
	{
		unRegBackAction();
	}
	
	//////////////////////////////////////////////////////////////////////////
	// method
	// 子类实现当不需要筛选的时候返回false，需要筛选的话返回true
	public override bool needCheckTutorial
	{
		get { return false; }
	}
	
	
	/* 
	 * Enable control flow for this scene.
	 */
	protected override void _onEnterScene()
	{
		GarvaFen.ALStepCounter _stepCounter = new GarvaFen.ALStepCounter();
		_stepCounter.resetStepInfo();
		_stepCounter.chgTotalStepCount(1);
		_stepCounter.regAllDoneDelegate(setSceneInited);

		WCGGGUITeamMemberWndMgr.instance.loadAllObj(_stepCounter.addDoneStepCount);
	}
	
	/* 
	 * Disable control flow for this scene
	 */
	protected override void _onQuitScene()
	{
		unRegBackAction();
		WCGGGUITeamMemberWndMgr.instance.discardAllObj();
	}
	
	// 初始化完成后显示窗口
	protected override void _onSceneInited()
	{
		WCGGGUIWndTeamMember.instance.showWnd();
		// The waiting window loads with the rest but starts hidden.
		WCGGGUIWndWaitingAgree.instance.hideWnd();
		WCGGGUIWndCenterTips.instance.showWnd();
	}
	
	public void EnterScene(System.Action _onBackAction)
	{
		regBackAction(_onBackAction);	
		enterScene();
	}

	protected override void _onSceneCheckDone()
	{

	}
	
	public override bool canShowGetItemNotice
	{
		get 
		{
			return false;
		} 
	}
}
