/*
 * Normal mail detail panel holding close and delete buttons and title and body texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoNormalEmailDetail : _AALBasicUIWndMono {
    //关闭按钮
    public GameObject closeBtn;
    public GameObject deleteBtn;
    public Text titleText;
    public Text emailInfoText;
}
