using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Grid item for one replayed operation inside WCGGGUIMonoReplayOperationGrid.
/// </summary>
public class WCGGGUIMonoReplayOperationItem: _TALUGUIMonoGridItem
{
	public Image image;
    public Image sldImage;
	public Animator animator;
	public Text nameText;	 //名字
	public Text desText; //Skill加神力。

	public float exitTime;

	// 操作进行中 处于冲击过程中 显示特效的Go (同时 单操作的时候 操作内容窗体跟着浮动)
	public List< GameObject> onOperationingShowList;

	//操作进行中 操作已经完毕时候，显示的GO （也可以是执行完了的状态显示）
	public List< GameObject> onNotOperationingShowList;

	public List<WCGGGUIMonoCommonBattleResItem> monoBattleResItemList;

}
