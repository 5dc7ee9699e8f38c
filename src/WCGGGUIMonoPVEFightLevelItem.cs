/*
 * Level entry holding a label, an icon and a button, with three object lists that cover its
 * progress states.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPVEFightLevelItem : _AALBasicUIWndMono {

    public Text levelText;
    //进度条是否通关状态的显示对象
    public List<GameObject> clearanceShowGo;
    //进度条是否可以挑战显示的对象
    public List<GameObject> chanllengeShowGo;
    //进度条是否锁住的显示对象
    public List<GameObject> unlockShowGo;
    //进入详细详细界面的按钮
    public GameObject comfirmBtn;
    public Image levelIcon;
}
