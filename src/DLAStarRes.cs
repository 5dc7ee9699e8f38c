using System.Collections.Generic;
using System.Text;

/// <summary>
/// A path found by DLAStar: the cells from the start (first) to the end or, when no way was found,
/// to the cell nearest the goal. Pooled: give it back with DLAStar.pushbackAstarRes.
/// </summary>
public class DLAStarRes
{
	public bool pathFound;
	public List<DLAstarPos> pathPointList = new List<DLAstarPos>();

	public DLAStarRes()
	{
	}

	/// <summary>
	/// Puts a cell in front of the others (the walk back from the goal adds the start last).
	/// </summary>
	public void insertNewResPoint(int _x, int _z)
	{
		pathPointList.Insert(0, new DLAstarPos(_x, _z));
	}

	public void addResPoint(int _x, int _z)
	{
		pathPointList.Add(new DLAstarPos(_x, _z));
	}

	/// <summary>
	/// The cell after the start, the one to move to now; the start itself on a one-cell path.
	/// </summary>
	public DLMapPos getNextPos()
	{
		if (pathPointList.Count == 0)
		{
			return null;
		}
		DLAstarPos pos = pathPointList[pathPointList.Count > 1 ? 1 : 0];
		return new DLMapPos(pos.x, pos.z);
	}

	public void reset()
	{
		pathFound = false;
		pathPointList.Clear();
	}

	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(pathFound ? "found:" : "not found:");
		for (int i = 0; i < pathPointList.Count; i++)
		{
			sb.Append(pathPointList[i].ToString());
		}
		return sb.ToString();
	}
}
