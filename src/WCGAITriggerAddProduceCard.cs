/*
 * Holds an AI trigger with a card count and an optional value formula, parsed from count or
 * count:formula text. Only the first two colon-separated parts are read. Any exception while
 * parsing is logged and makes read return null.
 */
using System;
using UnityEngine;

public class WCGAITriggerAddProduceCard : _AWCGBasicAITrigger
{
    private int _m_iCount;

    private WCGVariableGroupObj _m_sValueVariable;

    public WCGAITriggerAddProduceCard()
    {}

    public int count{
        get{
            return _m_iCount;
        }
    }
    public WCGVariableGroupObj ValueVariable
    {
        get{
            return _m_sValueVariable;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.ADD_PRODUCE_CARD;
        }
    }

    public static WCGAITriggerAddProduceCard read(string _infoStr)
    {
        WCGAITriggerAddProduceCard _tempResult = new WCGAITriggerAddProduceCard();

        string[] _tempInfoList = _infoStr.Split(':');
        if (_tempInfoList.Length < 1) {
            Debug.LogError("ai add_produce_card配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

        try{
            // For example, "3" gives count 3 with a null ValueVariable. An empty string makes
            // int.Parse throw, so the catch logs the error and returns null.
            _tempResult._m_iCount = int.Parse(_tempInfoList[0]);
            if (_tempInfoList.Length > 1) {
                _tempResult._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(_tempInfoList[1], "AI Trigger　Chg　Index高级公式错误：　");
            }

            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai add_produce_card配置错误 正确配置: 枚举:卡牌Id:数量");
            return null;
        }
    }
}
