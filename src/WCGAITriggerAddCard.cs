/*
 * Holds an add-card AI trigger parsed from colon-separated text: an actor id, a count and an
 * optional value formula. All three are read-only once read fills them. read logs an error and
 * returns null when fewer than two parts exist or any parsing step throws.
 */
using System;
using UnityEngine;

public class WCGAITriggerAddCard : _AWCGBasicAITrigger
{
    private long _m_lActorId;
    private int _m_iCount;

    private WCGVariableGroupObj _m_sValueVariable;

    public WCGAITriggerAddCard()
    {}

    public long actorId{
        get{
            return _m_lActorId;
        }
    }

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
            return EWCGAITriggerType.ADD_CARD;
        }
    }

    /// <summary>
    /// For example, "1001:2" gives actorId 1001, count 2 and a null ValueVariable. A third part is
    /// handed to WCGVariableGroupObj.readVariableGroup, and anything after it is dropped.
    /// </summary>
    public static WCGAITriggerAddCard read(string _infoStr)
    {
        WCGAITriggerAddCard _tempResult = new WCGAITriggerAddCard();

        string[] _tempInfoList = _infoStr.Split(':');
        if (_tempInfoList.Length < 2) {
            Debug.LogError("ai add_card配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

        try{
            _tempResult._m_lActorId = long.Parse(_tempInfoList[0]);
            _tempResult._m_iCount = int.Parse(_tempInfoList[1]);
            if (_tempInfoList.Length > 2) {
                _tempResult._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(_tempInfoList[2], "AI Trigger　Chg　Index高级公式错误：　");
            }

            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai add_card配置错误 正确配置: 枚举:卡牌Id:数量");
            return null;
        }
    }
}
