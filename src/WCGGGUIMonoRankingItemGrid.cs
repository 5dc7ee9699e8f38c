/*
 * Grid window typed to ranking items; it adds no members to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoRankingItemGrid: _TALUGUIMonoGridWnd<WCGGGUIMonoRankingItem>
{
    
}
