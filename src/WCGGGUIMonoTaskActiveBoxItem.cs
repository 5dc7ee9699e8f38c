/*
 * One activity box: an id, required score, icon, received mark, select button, and object lists
 * for the unreached, reached and received states.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoTaskActiveBoxItem : _AALBasicUIWndMono
{
    public long boxId;

    public UnityEngine.UI.Text txtNeedScore;

    public UnityEngine.UI.Image icon;

    public GameObject goReceivedMark;

    public GameObject btnSelect;

    public List<GameObject> unReachStateShow;
    public List<GameObject> reachStateShow;
    public List<GameObject> receivedStateShow;
}
