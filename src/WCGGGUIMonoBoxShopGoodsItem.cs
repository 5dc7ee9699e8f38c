/*
 * Grid item view that holds a row of box entries.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBoxShopGoodsItem : _TALUGUIMonoGridItem
{
    public List<WCGGGUIMonoBoxItem> boxList;
}
