using System;
using GarvaFen;

/// <summary>
/// Row of the "dailyplayerrefresh" table.
/// </summary>
[Serializable]
public class WCGRefreshRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
}
