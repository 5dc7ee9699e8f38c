using System;
using GarvaFen;

/// <summary>
/// Row of the "qualifying_robot" table.
/// </summary>
[Serializable]
public class WCGQualifyingRobotRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
}
