/// <summary>
/// A reward entry: a game goods id and how many are given.
/// </summary>
public class WCGRewardGoodsObj
{
	public long gameGoodsId;

	public int num;

	public WCGRewardGoodsObj()
	{
	}
}
