using UnityEngine.UI;
using UnityEngine;
using GarvaFen;

/// <summary>
/// Grid item holding a URL string and the button that goes with it.
/// </summary>
public class WCCGGGUIMonoActivityItemURLBtn : _TALUGUIMonoGridItem {
    public string url;
    public GameObject btn;
}
