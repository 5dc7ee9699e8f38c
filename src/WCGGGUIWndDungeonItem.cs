/// <summary>
/// A plain dungeon list entry that adds nothing to its base beyond binding a
/// WCGGGUIMonoBaseDungeonItem.
/// </summary>
public class WCGGGUIWndDungeonItem : _ATWCGGGUIWndDungeonItem<WCGGGUIMonoBaseDungeonItem>
{
	public WCGGGUIWndDungeonItem(WCGGGUIMonoBaseDungeonItem _wnd)
		: base(_wnd)
	{
	}
}
