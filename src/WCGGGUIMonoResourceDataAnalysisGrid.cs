using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using ObjectSystemData.nsBase;
using WCGDataPackage._WCGGameDataPackage_;

/// <summary>
/// Colours for the resource analysis rows.
/// </summary>
public class WCGGGUIMonoResourceDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonResourceAnalysisItem>
{
    public List<Color> _m_cColorList;
}
