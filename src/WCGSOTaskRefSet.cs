/*
 * Binds WCGTaskRefObj rows to the shared ref set base, naming the game_refdata bundle and "task"
 * object.
 */
using GarvaFen;
using UnityEngine;
public class WCGSOTaskRefSet : _TALSOBasicRefSet<WCGTaskRefObj>
{
    public static string assetPath
    {
        get
        {
            return "refdata/game_refdata.unity3d";
        }
    }
    public static string objName
    {
        get
        {
            return "task";
        }
    }
}
