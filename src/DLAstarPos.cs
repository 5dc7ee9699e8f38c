/// <summary>
/// One cell of a found path (DLAStarRes.pathPointList), start first.
/// </summary>
public class DLAstarPos
{
	public int x;
	public int z;

	public DLAstarPos(int _x, int _z)
	{
		x = _x;
		z = _z;
	}

	public override string ToString()
	{
		return string.Format("({0},{1})", x, z);
	}
}
