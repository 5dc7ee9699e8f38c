/*
 * Loads the season grade reward window on entering and refreshes it when the load finishes;
 * quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneSeasonGradeReward : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSeasonGradeReward>
{
    public WCGGGUIAddSceneSeasonGradeReward()
        : base()
    { }

	protected override void _onEnterScene()
	{
        // The load callback calls _onSceneInited directly.
        WCGGGUIWndSeasonGradeReward.instance.load(_onSceneInited);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIWndSeasonGradeReward.instance.discard();
    }
    
    protected override void _onSceneInited()
    {
        WCGGGUIWndSeasonGradeReward.instance.RefreshWnd();
    }
}
