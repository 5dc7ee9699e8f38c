/*
 * Turns a tree of player variable groups into one long value. The constructor makes one slot per
 * EWCGPlayerVariableType value and registers the six built-in dealers. The public overloads walk
 * the group tree and fold sibling groups left to right with each group's operator. Each leaf
 * variable goes to the dealer stored under its variableType.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class WCGPlayerVariableDeal : WCGSingleton<WCGPlayerVariableDeal>
{
    private PlayerVariableDealer[] dealerList;

    public WCGPlayerVariableDeal()
    {
        var tmpLength = Enum.GetValues(typeof(EWCGPlayerVariableType)).Length;

        // Slots are indexed by the enum's int value, so each registered type's value must be below
        // the enum's member count.
        dealerList = new PlayerVariableDealer[tmpLength];

        RegDealer(new PlayerVariableDealerNum());
        RegDealer(new PlayerVariableDealerProperty());
        RegDealer(new PlayerVariableDealerValue());
        RegDealer(new PlayerVariableDealerVarValue());
        RegDealer(new PlayerVariableDealerRnd());
        RegDealer(new PlayerVariableDealerCard());
    }

    public void RegDealer(PlayerVariableDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }

        // A later registration for the same type overwrites the earlier dealer.
        dealerList[(int)_dealer.VariableType] = _dealer;
    }

	private long CalculateVariableResult(WCGPlayerInfo _playerInfo,_AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
	{
        if (_obj == null)
        {
            return 0;
        }

        var tmpDealer = dealerList[(int)_obj.variableType];

        // A type with no dealer logs an error and counts as 0.
        if (tmpDealer == null)
        {
            Debug.LogError("处理器没有注册:" + _obj.variableType);
            return 0;
        }

        return tmpDealer.PlayerVariableValue(_playerInfo, _obj, _variableInfo);
    }

    public long CalculateVariableResult(WCGPlayerInfo _playerInfo, List<WCGPlayerVariableGroupObj> _groupList, WCGPlayerVariableVarInfo _variableInfo)
    {
        if (_groupList == null || _groupList.Count <= 0)
        {
            return 0;
        }

        // The fold starts at 0 and applies each group's operator in list order, with no
        // precedence. Example: ADD 5, MUL 3, SUB 2 gives 0+5=5, 5*3=15, 15-2=13. A MUL or DIV in
        // first place works on 0.
        long tmpResult = 0;

        WCGPlayerVariableGroupObj tmpObj = null;

        for (int i = 0; i < _groupList.Count; i++)
        {
            tmpObj = _groupList[i];
            if (tmpObj == null)
            {
                continue;
            }

            // A calType of 0 counts as ADD; a group with any other unrecognised operator is
            // skipped.
            if (tmpObj.calType == EWCGVariableCalType.ADD || tmpObj.calType == 0)
            {
                tmpResult += CalculateVariableResult(_playerInfo, tmpObj, _variableInfo);
            }
            else if (tmpObj.calType == EWCGVariableCalType.SUB)
            {
                tmpResult -= CalculateVariableResult(_playerInfo, tmpObj, _variableInfo);
            }
            else if (tmpObj.calType == EWCGVariableCalType.MUL)
            {
                tmpResult *= CalculateVariableResult(_playerInfo, tmpObj, _variableInfo);
            }
            else if (tmpObj.calType == EWCGVariableCalType.DIV)
            {
                var tmpTwo = CalculateVariableResult(_playerInfo, tmpObj, _variableInfo);

                if (tmpTwo != 0)
                {
                    // Integer division truncates, so 7 / 2 gives 3.
                    tmpResult /= tmpTwo;
                }
                else
                {
                    // A zero divisor resets the running result to 0 instead of throwing.
                    tmpResult = 0;
                }
            }
        }

        return tmpResult;
    }

    public long CalculateVariableResult(WCGPlayerInfo _playerInfo, WCGPlayerVariableGroupObj _groupObj, WCGPlayerVariableVarInfo _variableInfo)
    {
        // A group with no variable yields 0, which is then applied under its operator, so under
        // MUL it zeroes the running result.
        if (_groupObj == null || !_groupObj.hasVariable())
        {
            return 0;
        }
        // A group with children is evaluated as a nested list, like parentheses; only a group
        // without children sends its own variable to a dealer.
        if (_groupObj.childGroupList.Count > 0)
        {
            return CalculateVariableResult(_playerInfo, _groupObj.childGroupList, _variableInfo);
        }
        else
        {
            return CalculateVariableResult(_playerInfo, _groupObj.variableObj.variableInfo, _variableInfo);
        }
    }
}
