/*
 * Parses a formula string into a tree of groups. Each node holds either one leaf variable or a
 * list of children, and each child carries the operator written before it. readVariableGroup scans
 * for separator characters. A parenthesised block is cut out by _readStringToEnd and parsed
 * recursively one level deeper. Text between operators becomes a leaf through
 * WCGPlayerVariableObj.readVariable. The operator just read waits on a fresh holder object until
 * the next operand attaches to it. Malformed input is logged and parsing carries on, so the caller
 * still gets a possibly partial tree.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 原始计算单元变量处理对象
/// </summary>
[Serializable]
public class WCGPlayerVariableGroupObj
{
    //单元变量公式数据
    public WCGPlayerVariableObj variableObj;

    //儿子变量
    public List<WCGPlayerVariableGroupObj> childGroupList;

    //变量之间的计算关系
    public EWCGVariableCalType calType;
    
    /// <summary>
    /// variableObj starts null and the child list starts empty, so a new group holds no variable
    /// until the parser fills one side.
    /// </summary>
    protected WCGPlayerVariableGroupObj()
    {
        variableObj = null;
        childGroupList = new List<WCGPlayerVariableGroupObj>();
    }

	/// <summary>
	/// True when this node is a leaf with a real type, or when it is a branch with at least one
	/// child.
	/// </summary>
	public bool hasVariable()
	{
		return ( null != variableObj && variableObj.variableType != EWCGPlayerVariableType.NONE ) ||
		       ( null != childGroupList && childGroupList.Count > 0 );
	}

    /// <summary>
    /// 格式:(&&&)(&&&)---(&&&)*(&&&)--5*2---(5*4)*2
    /// <variable>枚举类型:3int值</variable>
    /// </summary>
    /// <param name="_str"></param>
    /// <param name="_errHeader"></param>
    /// <returns></returns>
    public static WCGPlayerVariableGroupObj readVariableGroup(string _str, string _errHeader)
    {
        // Starts at index 0 with depth 1, which is the depth the nesting warning counts from.
        return readVariableGroup(_str, 0, 1, _errHeader);
    }

    /// <summary>
    /// Separators: parentheses open and close a nested group, and '+', '-', '*' and '|' mark the
    /// operator of the next operand.
    /// </summary>
    private static char[] _g_arrTotalSplitArr = { '(', ')', '+', '-', '*', '|' };
    /// <summary>
    /// Only parentheses, used by _readStringToEnd to balance nesting while ignoring operators.
    /// </summary>
    private static char[] _g_arrContainArr = {'(', ')'};

    public static WCGPlayerVariableGroupObj readVariableGroup(string _str, int _startIdx, int _depth, string _err)
    {
        // Deeper nesting is only logged. Parsing still goes ahead.
        if (_depth > 5)
        {
            Debug.LogError(_err);
            Debug.LogError(" Notice!!! Single Variable depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }
        
        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        // The root node returned to the caller. Every operand read at this level is appended to
        // its child list.
        WCGPlayerVariableGroupObj _nowGroupDataReadObj = new WCGPlayerVariableGroupObj();
        
        // Pending operand holder. An operator sets its calType before its operand arrives, and
        // after a leaf is stored a new holder replaces it.
        WCGPlayerVariableGroupObj singleVarGroupObj = new WCGPlayerVariableGroupObj();

        int _lastIdx = _startIdx;
        int _nextIndex;
        do
        {
            // Finds the next separator from the current scan position. If it equals the position,
            // a separator starts here. Otherwise, operand text lies in between.
            _nextIndex = _str.IndexOfAny(_g_arrTotalSplitArr, _lastIdx);
            if (_nextIndex == _lastIdx)
            {
                char _splitChar = _str[_nextIndex];
                switch (_splitChar)
                {
                    //递归
                    case '(':
                        {
                            StringBuilder _recBuilder = new StringBuilder();
                            // Returns the index of the matching ')'. The builder receives the
                            // inner text without the outer parentheses.
                            _nextIndex = _readStringToEnd(_str, _nextIndex, _recBuilder, _err);
                            WCGPlayerVariableGroupObj subVarGroupObj = readVariableGroup(_recBuilder.ToString(), 0,
                                                                                         _depth + 1, _err);

                            if (null != subVarGroupObj)
                            {
                                // The subgroup takes the pending operator. The holder is cleared
                                // and reused, because no leaf was stored in it.
                                subVarGroupObj.calType = singleVarGroupObj.calType;
                                singleVarGroupObj.calType = EWCGVariableCalType.NONE;
                                _nowGroupDataReadObj.childGroupList.Add(subVarGroupObj);
                            }

                            // With no closing ')', the rest of the string has already been
                            // consumed. The loop condition ends parsing.
                            if (_nextIndex == -1)
                            {
                                break;
                            }

                        }
                        break;

                    // A ')' with no opening partner at this level is logged and skipped.
                    case ')':
                        {
                            Debug.LogError(_err);
                            Debug.LogError(
                                "Read Single Variable Err: " + _str + " there is a ex ')' !");
                        }
                        break;

                    case '+':
                        {
                            // Two operators in a row, as in "a+-b", are logged, and the later one
                            // wins.
                            if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                            {
                                Debug.LogError(_err );
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            singleVarGroupObj.calType = EWCGVariableCalType.ADD;
                        }
                        break;

                    case '-':
                        {
                            if ( singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            singleVarGroupObj.calType = EWCGVariableCalType.SUB;
                        }
                        break;

                    case '*':
                        {
                            if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            singleVarGroupObj.calType = EWCGVariableCalType.MUL;
                        }
                        break;

                    case '|':
                        {
                            if ( singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            singleVarGroupObj.calType = EWCGVariableCalType.DIV;
                        }
                        break;
                }
                // Moves past the separator. After a '(' this lands just past its matching ')'.
                _lastIdx = _nextIndex + 1;
            }
            else if (_nextIndex != -1)
            {
                // Operand text runs from the scan position up to the separator just found.
                StringBuilder _recBuilder = new StringBuilder( _str.Substring(_lastIdx, _nextIndex - _lastIdx));

                char _splitChar = _str[_nextIndex];

                // A '(' or ')' right after operand text does not end the operand. Scanning
                // continues until an operator or the end of the string.
                while (_nextIndex != -1 &&
                       (_splitChar != '+' && _splitChar != '-' && _splitChar != '*' && _splitChar != '|'))
                {
                    if (_splitChar == '(')
                    {
                        // The parentheses are kept in the leaf text here, unlike the nested-group
                        // case, so the leaf parser sees them verbatim.
                        _recBuilder.Append('(');
                        _nextIndex = _readStringToEnd(_str, _nextIndex, _recBuilder, _err);
                        _recBuilder.Append(')');

                        if (_nextIndex == -1)
                        {
                            break;
                        }

                        _lastIdx = _nextIndex + 1;

                        _nextIndex = _str.IndexOfAny(_g_arrTotalSplitArr, _lastIdx);
                    }
                    else if (_splitChar == ')')
                    {
                        Debug.LogError(_err + "Read variable Err: " + _str + " there is a ex ')' !");

                        _lastIdx = _nextIndex + 1;

                        _nextIndex = _str.IndexOfAny(_g_arrTotalSplitArr, _lastIdx);

                        if (_nextIndex == -1)
                            _recBuilder.Append( _str.Substring(_lastIdx));
                        else
                            _recBuilder.Append( _str.Substring(_lastIdx, _nextIndex - _lastIdx));
                    }

                    if (_nextIndex != -1)
                        _splitChar = _str[_nextIndex];
                }

                // Example for "a+(b*c)": "a" becomes the first leaf with operator NONE. The '+'
                // goes onto the new holder, and then the '(' case parses "b*c" into a subgroup
                // that takes ADD. Inside it, "b" has NONE and "c" has MUL.
                singleVarGroupObj.variableObj = WCGPlayerVariableObj.readVariable(_recBuilder.ToString());

                _nowGroupDataReadObj.childGroupList.Add(singleVarGroupObj);
                // A new holder is needed so the operator found next is not written onto the leaf
                // just stored.
                singleVarGroupObj = new WCGPlayerVariableGroupObj();

                if (_nextIndex != -1)
                {
                    switch (_splitChar)
                    {
                        case '+':
                            {
                                if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                                {
                                    Debug.LogError(_err);
                                    Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                                }

                                singleVarGroupObj.calType = EWCGVariableCalType.ADD;
                            }
                            break;

                        case '-':
                            {
                                if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                                {
                                    Debug.LogError(_err);
                                    Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                                }

                                singleVarGroupObj.calType = EWCGVariableCalType.SUB;
                            }
                            break;

                        case '*':
                            {
                                if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                                {
                                    Debug.LogError(_err);
                                    Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                                }

                                singleVarGroupObj.calType = EWCGVariableCalType.MUL;
                            }
                            break;

                        case '|':
                            {
                                if (singleVarGroupObj.calType != EWCGVariableCalType.NONE)
                                {
                                    Debug.LogError(_err);
                                    Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                                }

                                singleVarGroupObj.calType = EWCGVariableCalType.DIV;
                            }
                            break;
                    }
                }

                // With no separator left, _nextIndex is -1. This sets _lastIdx to 0, but the loop
                // condition still ends the scan.
                _lastIdx = _nextIndex + 1;
            }
            else
            {
				// Last operand with no separator after it. A trailing operator such as in "a+"
				// instead leaves the holder unused, so "a+" yields only the leaf "a".
				StringBuilder _recBuilder = new StringBuilder(_str.Substring(_lastIdx));
                singleVarGroupObj.variableObj = WCGPlayerVariableObj.readVariable(_recBuilder.ToString());

                _nowGroupDataReadObj.childGroupList.Add(singleVarGroupObj);
                singleVarGroupObj = new WCGPlayerVariableGroupObj();
            }


        } while (_nextIndex != -1 && _lastIdx < _str.Length);

        return _nowGroupDataReadObj;
    }

    /// <summary>
    /// _startIndex must point at a '('. Each pass finds the next parenthesis, appends the one found
    /// before it along with the text in between, and counts depth up on '(' and down on ')'.
    /// Example for "(a(b)c)" from 0: the builder gets "a", then "(b", then ")c", and the method
    /// returns 6.
    /// </summary>
    protected static int _readStringToEnd(string _str, int _startIndex, StringBuilder _recBuilder, string _err)
    {
        int _containNum = 1;

        int _tmpIndex = _startIndex;

        char _lastChar = '\0';

        do
        {
            _startIndex = _tmpIndex + 1;

            _tmpIndex = _str.IndexOfAny(_g_arrContainArr, _startIndex);

            // An unbalanced '(' appends everything left and returns -1. Callers treat -1 as the
            // end of input.
            if (_tmpIndex == -1)
            {
                Debug.LogError(_err);
                Debug.LogError("Read Single Variable Err: " + _str + " there is no ')' to be fixed!");
                _recBuilder.Append(_str, _startIndex, _str.Length - _startIndex);
                return -1;
            }

            // The opening '(' at the start position is never appended, and neither is the final
            // matching ')', since a character is only written on the pass after it is found.
            if (_lastChar != '\0')
            {
                _recBuilder.Append(_lastChar);
            }
            _recBuilder.Append(_str.Substring(_startIndex, _tmpIndex - _startIndex));
            _lastChar = _str[_tmpIndex];

            if (_lastChar == ')')
            {
                _containNum--;
            }
            else
            {
                _containNum++;
            }
        } while (_containNum > 0);

        return _tmpIndex;
    }

}
