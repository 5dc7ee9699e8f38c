/*
 * Holds the list of WCGGGUIMonoMatchMultiItem entries in multiQualifyGoList.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoMatchMulti : _AALBasicUIWndMono{
    public List<WCGGGUIMonoMatchMultiItem> multiQualifyGoList;
}
