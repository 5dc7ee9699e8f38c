/*
 * Player icon holding an image, name and id texts and a button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPlayerIcon : _AALBasicUIWndMono {
    public RawImage imgIcon;
    public Text txtName;
    public Text txtId;
    public GameObject IconBtn;
}
