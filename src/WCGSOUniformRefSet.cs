/// <summary>
/// Ref set for WCGSOUniformRefObj rows, stored under "uniform" in the shared game_refdata asset.
/// </summary>
public class WCGSOUniformRefSet : GarvaFen._TALSOBasicRefSet<WCGSOUniformRefObj>{
    public static string assetPath {
        get {
            return "refdata/game_refdata";
        }
    }

    public static string objName {
        get {
            return "uniform";
        }
    }
}
