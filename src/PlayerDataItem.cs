/*
 * Serializable item type that closes the generic analysis UI item over
 * EWCGBattlePlayerDataAnalysisType.
 */
using System;
using UnityEngine;
using LitJson;
using GarvaFen;

[Serializable]
public class PlayerDataItem : WCGGGUIMonoAnalysisUIItem<EWCGBattlePlayerDataAnalysisType>
{


}
