using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using WCGBase;
using WCGData;

public class WCGGGUIMonoGuildApplyGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoGuildApplyItem>
{
    /// <summary>
    /// Shown when there are no requests.
    /// </summary>
    public RectTransform rectNonMark;           // 没有申请的标识
};
