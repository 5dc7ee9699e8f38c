/// <summary>
/// Shows the account grid over a transparent background as an addition scene. On entry it starts
/// the background scene and loads the grid, and both report to one two-step counter that ends in
/// setSceneInited. _onSceneInited fills the grid from the account manager and makes an account
/// operation or a background click quit the scene. Quitting undoes this.
/// </summary>
public class WCGPUIAddSceneAccountGrid : _AWCGBasicAdditionUIScene
{
	public WCGPUIAddSceneAccountGrid() : base()
	{
		// nothing
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onEnterScene()
	{
		GarvaFen.ALStepCounter _stepCounter = new GarvaFen.ALStepCounter();
		
		_stepCounter.chgTotalStepCount(2);			// 1.account_grid;2.transparentBK
		_stepCounter.regAllDoneDelegate(setSceneInited);
		
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(_stepCounter.addDoneStepCount);
		
		WCGPGUIWndAcountGrid.instance.load(_stepCounter.addDoneStepCount);
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onQuitScene()
	{
		// Each init adds quitScene to onAccountOp, so removing it here keeps repeated entries from
		// stacking handlers.
		WCGPGUIWndAcountGrid.instance.onAccountOp -= quitScene;
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
		WCGPGUIWndAcountGrid.instance.discard();
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onSceneInited()
	{
		WCGPGUIWndAcountGrid.instance.showWnd();
		WCGPGUIWndAcountGrid.instance.setAccountList(WCGSingleton<WCGAccountMgr>.instance.cloneList());
		
		WCGPGUIWndAcountGrid.instance.onAccountOp += quitScene;
		WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
	}
}
