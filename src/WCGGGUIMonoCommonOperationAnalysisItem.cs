/*
 * Defines a serializable row that ties a key of type T to a text, a slider and a flag for showing
 * the slider. OperationDataWithType fixes T to the operation-analysis type, so the result item can
 * hold a plain list of these rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

[Serializable]
public class OperationDataWithType : WCGGGUIMonoAnalysisUIItem<EWCGOperationDataAnalysisType>
{
    
}

[Serializable]
public abstract class WCGGGUIMonoAnalysisUIItem<T>
{
    public T type;
    public Text itemInfoText;
    public Slider sld;
    public bool showSlid;
}

/// <summary>
/// 结算界面事件数据
/// </summary>
public class WCGGGUIMonoCommonOperationAnalysisItem : WCGGGUIMonoCommonAnalysisItem
{
    /// <summary>
    /// 事件列表
    /// </summary>
    public List<OperationDataWithType> operationDataTextList;
}
