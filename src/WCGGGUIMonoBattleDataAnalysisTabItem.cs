using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// 单一战役 单一阵营 数据分析   ----- TabItem 栏  
/// </summary>
public class WCGGGUIMonoBattleDataAnalysisTabItem : _AALBasicUIWndMono
{
    /// <summary>
    /// UI层按钮
    /// </summary>
    public GameObject btnSelect;


    /// <summary>
    /// 数据层类型 ---- DataAnalysisType   
    /// </summary>
    public DataAnalysisType tableType;

    /// <summary>
    /// 数据层 对应Tgobj
    /// </summary>
    public Toggle tgeSelect;
}
