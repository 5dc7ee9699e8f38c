/*
 * Container of hero analysis items that also holds a list of colours.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoHeroDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonHeroAnalysisItem>
{
    public List<Color> _m_cColorList;
}
