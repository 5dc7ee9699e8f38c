using System;
using GarvaFen;

/// <summary>
/// Row of the "team_property" table, keyed by the EWCGTeamPropertyType value.
/// </summary>
[Serializable]
public class WCGSOTeamPropertyRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public WCGGSpriteIndex icon;
}
