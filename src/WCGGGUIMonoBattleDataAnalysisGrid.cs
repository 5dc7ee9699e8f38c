/*
 * Container window typed to hold common battle analysis items.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoBattleDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonBattleAnalysisItem>
{

}
