using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using WCGDataPackage._WCGGameDataPackage_;
using ObjectSystemData.nsBase;
using ObjectSystemData._ALManager_;

/// <summary>
/// Per-player set of the three analysis grids.
/// </summary>
public class WCGGGUIMonoPlayerAnalysisData : _AALBasicUIWndMono
{
    public WCGGGUIMonoActorDataAnalysisGrid actorDataAnalysisGrid;
    public WCGGGUIMonoHeroDataAnalysisGrid heroDataAnalysisGrid;
    public WCGGGUIMonoResourceDataAnalysisGrid resourceDataAnalysisGrid;

}
