/// <summary>
/// Supplies, as static properties, the bundle path and object name that identify the dungeon_detail
/// data for this ref set.
/// </summary>
public class WCGSODungeonDetailRefSet : GarvaFen._TALSOBasicRefSet< WCGDungeonDetailRefObj >
{
    static public string assetPath
    {
        get
        {
            return "refdata/game_refdata.unity3d";
        }
    }
        static public string objName
    {
        get
        {
            return "dungeon_detail";
        }
    }
}
