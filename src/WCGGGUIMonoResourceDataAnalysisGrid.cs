/*
 * Container of resource analysis items that also holds a list of colours.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoResourceDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonResourceAnalysisItem>
{
    public List<Color> _m_cColorList;
}
