public class WCGPUIAddSceneLoading : _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>
{
	private GarvaFen.ALStepCounter _m_scStepCounter = null;
	public WCGPUIAddSceneLoading() : base()
	{
		// One counter is kept and reset on each enter, so re-entering starts a fresh count.
		_m_scStepCounter = new GarvaFen.ALStepCounter();
	}
	
	// 继承自 _AWCGBasicAdditionUIScene
	protected override void _onEnterScene()
	{
		// Reset first so counts from an earlier enter don't finish this one early.
		_m_scStepCounter.resetStepInfo();
		_m_scStepCounter.chgTotalStepCount(1);
		_m_scStepCounter.regAllDoneDelegate(setSceneInited);
		
		WCGPGUIWndLoadingBk.instance.load(_m_scStepCounter.addDoneStepCount);
	}
	
	// 继承自 _AWCGBasicAdditionUIScene
	protected override void _onQuitScene()
	{
		WCGPGUIWndLoadingBk.instance.discard();
		WCGPGUIWndActivationCodeVerification.instance.discard();
	}
	
	// 继承自 _AWCGBasicAdditionUIScene
	protected override void _onSceneInited()
	{
		WCGPGUIWndLoadingBk.instance.showWnd();
	}
	
	/// <summary>
	/// Progress calls go straight to the window; use them only once it is loaded.
	/// </summary>
	public void setProcess(float _process)
	{
		WCGPGUIWndLoadingBk.instance.setProcess(_process);
	}
	
	public void setProcess(float _process, string _txt)
	{
		WCGPGUIWndLoadingBk.instance.setProcess(_process, _txt);
	}
	
	/// <summary>
	/// Shows or hides the activation code entry over the loading background; it loads on first show
	/// and goes when the scene quits.
	/// </summary>
	public void chgActivationCodeVerificationShow(bool _isShow)
	{
		if (_isShow)
		{
			WCGPGUIWndActivationCodeVerification.instance.load(WCGPGUIWndActivationCodeVerification.instance.showWnd);
		}
		else
		{
			WCGPGUIWndActivationCodeVerification.instance.hideWnd();
		}
	}
	
	public void setLoadingTxt(string _txt)
	{
		WCGPGUIWndLoadingBk.instance.setLoadingTxt(_txt);
	}
}
