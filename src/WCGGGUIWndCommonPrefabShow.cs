/*
 * Sub-window wrapper for a prefab display whose lifecycle hooks are all empty, so it adds nothing
 * beyond the base sub-window class.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCommonPrefabShow : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonPrefabShow>
{
	
    public WCGGGUIWndCommonPrefabShow(WCGGGUIMonoCommonPrefabShow _wnd) : base(_wnd)
    { }
    #region overrides
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
    }
    #endregion

}
