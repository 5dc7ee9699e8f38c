using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面 自动复活对应兵种 小条   
/// </summary>
public class WCGGGUIMonoBattleAutoResurrectActorBar : _AALBasicUIWndMono {

    /// <summary>
    /// 按钮 --- 弹出选择对应兵种栏 按钮
    /// </summary>
    public GameObject autoResurrectActorBtn = null;


    /// <summary>
    /// 复选框 --- 开启兵种复活复选框   
    ///  当点击关闭兵种复活时，无需发送协议 ，因为自动复活是策划预制技能的技能
    ///  当点击开启兵种复活，才需要发送技能的协议
    /// </summary>
    public Toggle openAutoResurrectActorTge = null;
    
    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Must match the prefab folder; together with objName it identifies the resource to load.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_autoresurrectactor_bar"; }
    }
    #endregion
}
