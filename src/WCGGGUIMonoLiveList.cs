/*
 * Groups live entries by competition type in serializable type-to-list pairs edited in the
 * inspector, and lists the objects switched for the empty-data case.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class showListforLiveType {
    public EWCGLiveCompetitionType liveType;
    public List<WCGGGUIMonoLiveGridItem> liveItem;
}

public class WCGGGUIMonoLiveList : _TALUGUIMonoGridItem {
    public List<showListforLiveType> showList;
    public List<GameObject> nullDataHideShowList;
}
