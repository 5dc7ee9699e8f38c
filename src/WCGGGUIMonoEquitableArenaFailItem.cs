/*
 * One failure marker, with separate object lists for the failed and not-failed look.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoEquitableArenaFailItem : _TALUGUIMonoGridItem
{
   public List<GameObject>    failShowList;          //比武失败的显示list
   public List<GameObject>    notFailShowList;       //比武未失败的显示list
};
