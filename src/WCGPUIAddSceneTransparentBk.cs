/*
 * Wraps the transparent background window as an addition scene. On entry it loads the window with
 * setSceneInited as the load callback, _onSceneInited shows the window, and quitting discards it.
 * setClickOp passes a click callback on to the window; the account grid scene uses it to quit on a
 * background click.
 */
using System;

public class WCGPUIAddSceneTransparentBk : _AWCGBasicAdditionUIScene
{
	public WCGPUIAddSceneTransparentBk() : base()
	{

	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onEnterScene()
	{
		WCGPGUIWndTransparentBk.instance.load(setSceneInited);
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onQuitScene()
	{
		WCGPGUIWndTransparentBk.instance.discard();
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onSceneInited()
	{
		WCGPGUIWndTransparentBk.instance.showWnd();
	}
	
	public void setClickOp(Action _clickOp)
	{
		WCGPGUIWndTransparentBk.instance.setClickOp(_clickOp);
	}
}
