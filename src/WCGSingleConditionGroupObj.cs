/*
 * Builds a WCGSingleConditionGroupObj tree from a condition expression string. Operators '|' (OR)
 * and '#' (AND) join parts, and a bracket at the start of a part opens a nested group.
 * readConditionGroupList moves a cursor along the string: bracketed groups are cut out by
 * _readStringToEnd and parsed recursively one level deeper, and other text becomes leaves via
 * WCGSingleConditionObj.readCondition. Each leaf keeps its type and raw info. The info is parsed
 * into an _AWCGBasicSingleCondition only on the first read of condition. The _err text is logged
 * ahead of each parse error to give context.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class WCGSingleConditionGroupObj
{
    /// <summary>
    /// These are private and writable. The two arrays below take copies of these values once at
    /// type initialization, so the fields and the arrays must agree.
    /// </summary>
    private static char _g_bracket_b = '(';
    private static char _g_bracket_e = ')';
    private static char _g_or = '|';
    private static char _g_and = '#';
    private static char[] _g_arrTotalSplitArr = new char[] { _g_bracket_b, _g_bracket_e, _g_or, _g_and };
    private static char[] _g_arrContainArr = new char[] { _g_bracket_b, _g_bracket_e };

    public WCGSingleConditionObj conditionObj;                          //  目标州在此条件目标对象中作为必然条件的条件
    public List<WCGSingleConditionGroupObj> childConditionList;         //  与当前条件并列的应验证的条件组合
    public EWCGJudgeChar judgeType;                //  默认为无效值  条件间验证方式 只会有两种 全部符合 或 只需符合其中之一

    protected WCGSingleConditionGroupObj()
    {
        conditionObj = new WCGSingleConditionObj();
        childConditionList = new List<WCGSingleConditionGroupObj>();
    }

    /// <summary>
    /// A leaf created from unparseable text holds a null conditionObj and no children, so it
    /// returns false. Any node with a child returns true.
    /// </summary>
    public bool hasCondition()
    {
        return ( conditionObj != null && conditionObj.conditionType != EWCGSingleConditionType.NONE ) || childConditionList != null && childConditionList.Count > 0;
    }
    
    /// <summary>
    /// Starts parsing at index 0 with depth 1.
    /// </summary>
    public static WCGSingleConditionGroupObj readConditionGroupList(string _str, string _err)
    {
        return readConditionGroupList(_str, 0, 1, _err);
    }

    /// <summary>
    /// Null or empty text returns null; otherwise a group is always returned. Example
    /// "((A:1|B:2)#C:3)": the outer bracket yields one child parsed at depth 2. That child holds an
    /// OR subgroup at depth 3 and a "C:3" leaf, joined by AND.
    /// </summary>
    public static WCGSingleConditionGroupObj readConditionGroupList(string _str, int _startIdx, int _depth, string _err)
    {
        // Reaching depth 6, for example five nested group brackets, only logs. Parsing is not cut
        // off.
        if (_depth > 5) 
        {
            Debug.LogError( _err );
            Debug.LogError( " Notice!!! Single Condition depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGSingleConditionGroupObj ret = new WCGSingleConditionGroupObj();
        //记录括号开始处的字符位置
        int subStartIdx = _startIdx;
        int splitIdx;
        do
        {
            //寻找下一个括号位置和'与' '或' 关系符号等字符的位置
            //如果等于当前位置，说明该条件的下一个字符 为 括号/关系符号
            splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, subStartIdx);

            if (splitIdx == subStartIdx)
            {
                //判断下一个是否是括号
                char cTemp = _str[splitIdx];
                if (cTemp == _g_bracket_b)
                {
                    StringBuilder sb = new StringBuilder();
                    // splitIdx comes back as the index of the matching ')', so the cursor update
                    // below resumes right after it. The collected text is a fresh string parsed
                    // from index 0.
                    splitIdx = _readStringToEnd(_str, splitIdx, sb, _err);
                    WCGSingleConditionGroupObj subGroup = readConditionGroupList(sb.ToString(), 0, _depth + 1, _err);
                    if (subGroup != null)
                    {
                        ret.childConditionList.Add(subGroup);
                    }
                    if (splitIdx == -1)
                    {
                        break;
                    }
                }
                //如果是右括号
                else if (cTemp == _g_bracket_e)
                {
                    Debug.LogError(_err);
                    Debug.LogError( "Read Single Condition Err: " + _str + " there is a ex ')' !");
                }
                //如果是'或'符号
                else if (cTemp == _g_or)
                {
                    // A group should use one operator kind. When both appear, the error is logged
                    // and the last operator read decides judgeType.
                    if (ret.judgeType == EWCGJudgeChar.AND)
                    {
                        Debug.LogError(_err);
                        Debug.LogError( "同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                    }
                    ret.judgeType = EWCGJudgeChar.OR;
                }
                else if (cTemp == _g_and)
                {
                    if (ret.judgeType == EWCGJudgeChar.OR)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                    }
                    ret.judgeType = EWCGJudgeChar.AND;
                }
                //向后移动到有效字符
                subStartIdx = splitIdx + 1;
            }
            //如果不是以括号开头
            else if (splitIdx != -1)
            {
                //读取子条件之前的部分
                StringBuilder sb = new StringBuilder(_str.Substring(subStartIdx, splitIdx - subStartIdx));
                // The part starts with text, so everything up to the next operator, brackets
                // included, forms one leaf. For "F:x(1|2)#G:y" the first leaf is "F:x(1|2)", since
                // the '|' inside the brackets does not split it.
                char cTemp = _str[splitIdx];
                while (splitIdx != -1
                     && cTemp != _g_or
                     && cTemp != _g_and)
                {
                    if (cTemp == _g_bracket_b)
                    {
                        sb.Append(_g_bracket_b);
                        splitIdx = _readStringToEnd(_str, splitIdx, sb, _err);
                        sb.Append(_g_bracket_e);
                        // If the bracket never closed, sb already holds the rest of the string.
                        // The leaf is built from it, and the outer loop ends on splitIdx -1.
                        if (splitIdx == -1)
                        {
                            break;
                        }
                        subStartIdx = splitIdx + 1;
                        splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, subStartIdx);
                        if (splitIdx == -1)
                        {
                            sb.Append(_str.Substring(subStartIdx));
                        }
                        else
                        {
                            sb.Append(_str.Substring(subStartIdx, splitIdx - subStartIdx));
                        }

                    }
                    //如果是右括号
                    else if (cTemp == _g_bracket_e)
                    {
                        Debug.LogError(_err + "Read Single Condition Err: " + _str + " there is a ex ')' !");
                        subStartIdx = splitIdx + 1;
                        splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, subStartIdx);
                        if (splitIdx == -1)
                        {
                            sb.Append(_str.Substring(subStartIdx));
                        }
                        else
                        {
                            sb.Append(_str.Substring(subStartIdx, splitIdx - subStartIdx));
                        }
                    }
                    if (splitIdx != -1)
                    {
                        cTemp = _str[splitIdx];
                    }
                }
                //判断是否有关系符号,
                // 没必要输出错误，直接终止循环即可
                if ( splitIdx != -1 )
                {
                    //如果是'或'符号
                    if (cTemp == _g_or)
                    {
                        if (ret.judgeType == EWCGJudgeChar.AND)
                        {
                            Debug.LogError(_err);
                            Debug.LogError( "同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                        }
                        ret.judgeType = EWCGJudgeChar.OR;
                    }
                    else if (cTemp == _g_and)
                    {
                        if (ret.judgeType == EWCGJudgeChar.OR)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                        }
                        ret.judgeType = EWCGJudgeChar.AND;
                    }
                }

                WCGSingleConditionGroupObj AGrounp = new WCGSingleConditionGroupObj();
                // readCondition can return null, which replaces this leaf's default condition
                // object.
                AGrounp.conditionObj = WCGSingleConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
                subStartIdx = splitIdx + 1;
            }
            else
            {
                //读取子条件之前的部分
                StringBuilder sb = new StringBuilder(_str.Substring(subStartIdx));
                WCGSingleConditionGroupObj AGrounp = new WCGSingleConditionGroupObj();
                AGrounp.conditionObj = WCGSingleConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
            }
        }
        while (splitIdx != -1 && subStartIdx < _str.Length);

        return ret;
    }

    /// <summary>
    /// _startIndex must be a '(' position. Returns the index of its matching ')' and records the
    /// text between them, keeping nested brackets. Example "(a(b)c)" from 0: the rounds append "a",
    /// "(b" and ")c", so depth falls to 0 at index 6 and "a(b)c" is recorded.
    /// </summary>
    protected static int _readStringToEnd( string _str, int _startIndex, System.Text.StringBuilder _recBuilder, string _err)
    {
        int depthCnt = 1;
        // 记录了 括号开始时最后检查的位置
        int preRecIndex = _startIndex;
        // Holds the last bracket found and is written out only on the following round, so the ')'
        // that closes the loop is never appended. The null character marks that nothing was found
        // yet.
        char cpre = '\0';
        do
        {
            _startIndex = preRecIndex + 1;
            // 找到下一次 开始 或者 关闭 的位置
            preRecIndex = _str.IndexOfAny(_g_arrContainArr, _startIndex);
            if (preRecIndex == -1)
            {
                Debug.LogError( _err);
                Debug.LogError( "Read Single Condition Err: " + _str + " there is no ')' to be fixed!");
                _recBuilder.Append(_str, _startIndex, _str.Length - _startIndex);
                return -1;
            }
            if(cpre != '\0')
            {
                _recBuilder.Append(cpre);
            }
            _recBuilder.Append(_str.Substring(_startIndex, preRecIndex - _startIndex));
            cpre = _str[preRecIndex];
            if(cpre == _g_bracket_e)
            {
                depthCnt--;
            }
            else
            {
                depthCnt++;
            }
        }
        while (depthCnt > 0);

        return preRecIndex;
    }

}

[Serializable]
public class WCGSingleConditionObj
{
    public EWCGSingleConditionType conditionType;

    [NonSerialized]
    bool _m_bInit = false;
    [NonSerialized]
    _AWCGBasicSingleCondition _m_cConditionInfo;
    public string infoStr = string.Empty;
    public _AWCGBasicSingleCondition condition
    {
        // Built once and cached. The flag is set before the read, so a null result is logged only
        // once, and infoStr is emptied after the read. The flag and cache are not serialized.
        get
        {
            if (! _m_bInit)
            {
                _m_bInit = true;
                _m_cConditionInfo = _AWCGBasicSingleCondition.readCondition(conditionType, infoStr);
                if (_m_cConditionInfo == null)
                {
                    Debug.LogError( "条件数据读取失败:" + conditionType + ":" + infoStr);
                }
                infoStr = string.Empty;
            }
            return _m_cConditionInfo;
        }
    }

    //条件类型和信息以冒号分隔：
    public static WCGSingleConditionObj readCondition(string _str)
    {
        // Splits at the first colon only, so "Type:a:b" gives "Type" and "a:b". No colon or a
        // colon at index 0 returns null with a warning.
        int colonIdx = _str.IndexOf(':');
        if (0 >= colonIdx)
        {
            Debug.LogWarning( "空的条件字符串:" + _str);
            return null;
        }
        string strType = _str.Substring(0, colonIdx);
        // Case-insensitive. Enum.Parse throws on names that are not in the enum, and
        // readConditionGroupList has no handler, so the whole parse fails.
        EWCGSingleConditionType type = (EWCGSingleConditionType)(Enum.Parse(typeof(EWCGSingleConditionType), strType, true));

        string strInfo = _str.Substring(colonIdx + 1);

        if (type == EWCGSingleConditionType.NONE)
        {
            Debug.LogWarning( "错误的条件类型:" + _str);
            return null;
        }

        return new WCGSingleConditionObj()
        {
            conditionType = type,
            infoStr = strInfo
        };
    }
}
