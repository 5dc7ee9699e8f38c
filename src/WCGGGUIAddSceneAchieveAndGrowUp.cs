/*
 * Opens and closes the growth-and-achievement screen as an add-on scene. Entering loads the
 * combined window and passes setSceneInited as its load callback. The growth-progress and
 * achievement sub-windows load only when showGrowUp or showAchieve first asks for them. A show
 * call made before the scene is entered goes through regInitDelegate instead of running at once.
 */
using UnityEngine;

/// <summary>
/// 成就和成长界面添加场景.
/// </summary>
public class WCGGGUIAddSceneAchieveAndGrowUp : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneAchieveAndGrowUp>
{
	protected override void _onEnterScene()
	{
		WCGGGUIWndGrowUpAndAchieve.instance.load(setSceneInited);
	}

	protected override void _onQuitScene()
	{
		// Quitting discards all three windows, including the sub-windows that may have been loaded
		// on demand.
		WCGGGUIWndGrowUpAndAchieve.instance.discard();
		WCGGGUIWndGrowUpProgress.instance.discard();
		WCGGGUIWndAchieve.instance.discard();
	}

	protected override void _onSceneInited()
	{

	}
	
	/// <summary>
	///  隐藏成就窗口.
	/// </summary>
	public void hideScene(System.Action _delegate = null)
	{
		// The delegate still runs when the scene was never entered, so a caller's follow-up step
		// happens either way.
		if(!isEntered)
		{
			if(_delegate != null)
			{
				_delegate();
			}
			return;
		}
		WCGGGUIWndGrowUpAndAchieve.instance.hideWnd();
		WCGGGUIWndGrowUpProgress.instance.hideWnd();
		WCGGGUIWndAchieve.instance.hideWnd();
		if(_delegate != null)
		{
			_delegate();
		}
	}

	public void showScene()
	{
		if(!isEntered)
		{
			enterScene();
			regInitDelegate(()=> WCGGGUIWndGrowUpAndAchieve.instance.showWnd());
		}
		else
		{
			WCGGGUIWndGrowUpAndAchieve.instance.showWnd();
		}
	}

	public void showScene(EWCGAchievementTopBarType _type)
	{
		if(!isEntered)
		{
			enterScene();
			regInitDelegate(()=> WCGGGUIWndGrowUpAndAchieve.instance.showWnd(_type));
		}
		else
		{
			WCGGGUIWndGrowUpAndAchieve.instance.showWnd(_type);
		}
	}
	
	/// <summary>
	/// 显示成就窗口.
	/// </summary>
	public void showAchieve()
	{
		// If the window is not loaded yet, showWnd is registered to run when loading is done
		// rather than called now.
		if(!WCGGGUIWndAchieve.instance.isLoaded)
		{
			WCGGGUIWndAchieve.instance.load();
			WCGGGUIWndAchieve.instance.regLoadDoneDelegate(WCGGGUIWndAchieve.instance.showWnd);
		}
		else
		{
			WCGGGUIWndAchieve.instance.showWnd();
		}
	}
	
	/// <summary>
	/// 显示成长窗口.
	/// </summary>
	public void showGrowUp()
	{
		if(!WCGGGUIWndGrowUpProgress.instance.isLoaded)
		{
			WCGGGUIWndGrowUpProgress.instance.load();
			WCGGGUIWndGrowUpProgress.instance.regLoadDoneDelegate(WCGGGUIWndGrowUpProgress.instance.showWnd);
		}
		else
		{
			WCGGGUIWndGrowUpProgress.instance.showWnd();
		}
	}
	
	/// <summary>
	/// 隐藏成就窗口.
	/// </summary>
	public void hideAchieve(System.Action _delegate)
	{
		WCGGGUIWndAchieve.instance.hideWnd(_delegate);
	}
	
	/// <summary>
	/// 隐藏成长窗口.
	/// </summary>
	public void hideGrowUp(System.Action _delegate)
	{
		WCGGGUIWndGrowUpProgress.instance.hideWnd(_delegate);
	}
}
