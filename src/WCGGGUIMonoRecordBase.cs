/*
 * Summary widgets for one record: left-time, use-time and both score texts; export, replay and
 * view-detail buttons; and rect transforms for success, fail and draw.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoRecordBase : _AALBasicUIWndMono
{
    public Text txtleftTime;
    public GameObject btnExport;
    public GameObject btnReplay;
    public GameObject btnViewDetail;
    public RectTransform rectViewDetail;
    public RectTransform rectSuccess;
    public RectTransform rectFail;
    public RectTransform rectDraw;
    public Text txtUseTime;
    public Text txtSelfScore;
    public Text txtEnemyScore;
}
