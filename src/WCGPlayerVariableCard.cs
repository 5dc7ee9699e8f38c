/*
 * Parses a colon-separated card-collection rule into a quality bit value, a card level range, a
 * card count range and optional race and actor-type filters. readVariable needs at least five
 * fields. Missing sixth and seventh fields default to 0. Any parse failure is logged and gives
 * null instead of an exception.
 */
using System;
using UnityEngine;


/// <summary>
/// 计算某个东西并且在range内
/// 格式: example: COLLECT_CARD_QUALITY_COUNT:quality:minLvl:maxLvl:min:max:raceid
/// 策划中 enum:quality$quailty:lvl:lvl:minCount:maxCount; example: COLLECT_CARD_QUALITY_COUNT:5:0:29:0:2
///     例如解锁英雄，每个卡牌的品级是金色级别6--100的只有4张卡牌
/// </summary>
public class WCGPlayerVariableCard : _AWCGBasicPlayerVariableObj
{
    /// <summary>
    /// Holds the bit value that WCGResCommon.readQualityBitValue returns for the first field, not
    /// the raw text.
    /// </summary>
    private int _m_iQuality;

    private WCGIntRange _m_iRangeLevel;

    private WCGIntRange _m_iRangeValue;

    private long _m_lRaceId; //品族ID
    private int _m_iActorType; //卡牌类型Id

    public int quality { get { return _m_iQuality; } }
    public WCGIntRange Rangelevel { get { return _m_iRangeLevel; } }
    public WCGIntRange RangeValue { get { return _m_iRangeValue; } }

    //品族ID
    public long raceId { get { return _m_lRaceId; } }

    //卡牌类型
    public int actorType { get { return _m_iActorType; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.CARD; } }

    protected WCGPlayerVariableCard()
    {

    }

    public static WCGPlayerVariableCard readVariable(string _str)
    {
        WCGPlayerVariableCard variableQtyCount = new WCGPlayerVariableCard();

        // Example: "5:0:29:0:2" gives five fields. Quality comes from "5", the level range is
        // 0..29, the count range is 0..2, and both raceId and actorType stay 0.
        string[] strArr = _str.Split(':');

        // Fewer than five fields cannot fill both ranges, so the input is rejected before any
        // parsing.
        if (strArr.Length < 5)
        {
            Debug.LogError("高级公式——卡牌状态——配置错误 - COLLECT_CARD_QUALITY_COUNT example: enum:EWCGQuality$EWCGQuality:minLvl:maxLvl:minCount:maxCount:raceId:actorType Error Str: " + _str);
            return null;
        }

        try
        {
            variableQtyCount._m_iQuality = WCGResCommon.readQualityBitValue(strArr[0]);

            variableQtyCount._m_iRangeLevel = new WCGIntRange(strArr[1], strArr[2]);

            variableQtyCount._m_iRangeValue = new WCGIntRange(strArr[3], strArr[4]);

            if (strArr.Length > 5)
            {
                // The race id is parsed with int.Parse and then widened to long. Text outside the
                // int range throws, is caught below and makes the whole result null.
                variableQtyCount._m_lRaceId = int.Parse(strArr[5]);
            }
            else
            {
                variableQtyCount._m_lRaceId = 0;
            }
            if (strArr.Length > 6)
            {
                variableQtyCount._m_iActorType = WCGResCommon.readActorTypeValue(strArr[6]);
            }
            else
            {
                variableQtyCount._m_iActorType = 0;
            }
           
            return variableQtyCount;
        }
        catch (System.Exception)
        {
            // The catch covers every field parser above, so one bad field discards the whole
            // variable.
            Debug.LogError("高级公式——卡牌状态——配置错误 - COLLECT_CARD_QUALITY_COUNT   example: enum:EWCGQuality$EWCGQuality:minLvl:maxLvl:minCount:maxCount:raceId:actorType Error Str: " + _str);
            return null;
        }
    }
}
