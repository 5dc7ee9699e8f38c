/*
 * Class deriving from _AALBasicUIWndMono that exposes one Text reference, txtFixItemCount.
 */
using GarvaFen;

public class WCGGGUIMonoBoxSubPrefab : _AALBasicUIWndMono {

    public UnityEngine.UI.Text txtFixItemCount;
}
