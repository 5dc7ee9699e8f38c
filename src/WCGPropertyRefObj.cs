using System;
using GarvaFen;

/// <summary>
/// Row of the "property" table: how one panel property is named, described and shown. Keyed by
/// the panel property type value.
/// </summary>
[Serializable]
public class WCGPropertyRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public EWCGActorPanelPropertyType property_type;
    public string name;
    public string property_introduce;
    public WCGGSpriteIndex icon;
    public bool is_per;         // value is in hundredths of a percent
    public int show_state;      // 1 shows in every state
    public bool has_Detail;     // the icon opens the property's detail
}
