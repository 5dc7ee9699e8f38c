using System;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Row of the "achieve" table: one achievement and its steps in order.
/// </summary>
[Serializable]
public class WCGAchieveRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public EWCGAchieveType type;
    public bool is_enable;
    public List<WCGAchieveStepRefObj> step_list;
}
