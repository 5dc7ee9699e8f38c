/*
 * Groups the actor, hero and resource data analysis grids for one player, with no tab list or
 * close button.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoPlayerAnalysisData : _AALBasicUIWndMono
{
    public WCGGGUIMonoActorDataAnalysisGrid actorDataAnalysisGrid;
    public WCGGGUIMonoHeroDataAnalysisGrid heroDataAnalysisGrid;
    public WCGGGUIMonoResourceDataAnalysisGrid resourceDataAnalysisGrid;

}
