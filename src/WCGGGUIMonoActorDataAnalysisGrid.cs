/*
 * Container of actor analysis items that also holds a list of colours.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoActorDataAnalysisGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonActorAnalysisItem>
{
    public List<Color> _m_cColorList;
}
