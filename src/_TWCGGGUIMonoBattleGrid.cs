/*
 * A generic container for battle grid items; the constraint admits only WCGGGUIMonoBattleGridItem
 * and its subclasses. It adds disappear, appear and interval times and a mask object, and the
 * actor and building grids specialise it.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class _TWCGGGUIMonoBattleGrid<T> : GarvaFen._TALUGUIMonoContainerWnd<T> where T : WCGGGUIMonoBattleGridItem
{
    public float disapearAniTime;
    public float apearAniTime;
    public float intervalTime;
    public GameObject maskGo;
}
