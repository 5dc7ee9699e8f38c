/*
 * One battle record row: a shared summary block, then separate one-versus-one and two-versus-two
 * opponent layouts, each with its own rect transform and component.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleRecordItem : _TALUGUIMonoGridItem
{
    /// <summary>
    /// 战况基本信息
    /// </summary>
    public WCGGGUIMonoRecordBase monoRecordBase;

    /// <summary>
    /// 双对战记录
    /// </summary>
    public RectTransform rectOneToOneItem;
    public WCGGGUIMonoOneToOneOpponens monoOneToOne;

    /// <summary>
    /// 四对战记录
    /// </summary>
    public RectTransform rectTwoToTwoItem;
    public WCGGGUIMonoTwoToTwoOpponens monoTWoToTwo;
}
