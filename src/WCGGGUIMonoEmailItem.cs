/*
 * Grid item for one mail; its fields are serialized scene references with no logic of their own.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
public class WCGGGUIMonoEmailItem : _TALUGUIMonoGridItem {
	//邮件标题
    public Text emailTitleText;
    //发送时间
    public Text emailSendTimeText;

    //是否读取
    public List<GameObject> unReadGoList;
    //读取邮件按钮
    public GameObject readEmailBtn;

}
