/*
 * Container window typed to hold common operation analysis items.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoOperationDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonOperationAnalysisItem>
{

}
