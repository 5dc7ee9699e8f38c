/*
 * Notice panel with a title and both text and image content, each content kind with its own root
 * object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoNoticeInfo : _AALBasicUIWndMono {
    public Text txtTitle;
    public GameObject textContentGo;
    public Text txtContent;
    public RawImage imageContent;
    public GameObject imageContentGo;
}
