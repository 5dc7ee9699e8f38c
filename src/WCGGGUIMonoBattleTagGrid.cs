/*
 * A custom container window under the battle asset path that holds two tag items of the same type,
 * named big and small.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using GarvaFen;

public class WCGGGUIMonoBattleTagGrid : _TALUGUIMonoCustomContainerWnd
{
    public static  string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static  string objName
    {
        get
        {
            return "battle_tag_grid";
        }
    }

    public WCGGGUIMonoCommonBattleTagItem battleBigTagMono;
    public WCGGGUIMonoCommonBattleTagItem battleSmallTagMono;
}
