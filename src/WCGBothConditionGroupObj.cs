/*
 * Turns a condition expression into a tree of WCGBothConditionGroupObj nodes, with '|' for OR, '#'
 * for AND and brackets for nested groups. readConditionGroupList walks the string once, cuts out
 * bracketed groups with _readStringToEnd and recurses into them, raising the depth each time. Each
 * run of text between operators becomes a leaf holding a WCGBothConditionObj from "Type:info".
 * Unlike its sibling parsers, this one takes no extra error-context text, and its readCondition
 * returns null without logging. The info text becomes an _AWCGBasicBothCondition lazily, on first
 * read of condition.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class WCGBothConditionGroupObj
{
    /// <summary>
    /// These are private but writable, and the arrays below hold copies taken at type
    /// initialization, so the arrays and the fields must keep the same characters.
    /// </summary>
    private static char _g_bracket_b = '(';
    private static char _g_bracket_e = ')';
    private static char _g_or = '|';
    private static char _g_and = '#';
    private static char[] _g_arrTotalSplitArr = new char[] { _g_bracket_b, _g_bracket_e, _g_or, _g_and };
    private static char[] _g_arrContainArr = new char[] { _g_bracket_b, _g_bracket_e };

    public WCGBothConditionObj conditionObj;                          //  目标州在此条件目标对象中作为必然条件的条件
    public List<WCGBothConditionGroupObj> childConditionList;         //  与当前条件并列的应验证的条件组合
    public EWCGJudgeChar judgeType;                //  默认为无效值  条件间验证方式 只会有两种 全部符合 或 只需符合其中之一

    protected WCGBothConditionGroupObj()
    {
        conditionObj = new WCGBothConditionObj();
        childConditionList = new List<WCGBothConditionGroupObj>();
    }

    /// <summary>
    /// Returns true for a leaf with a parsed condition of a real type or for any node with
    /// children. A leaf whose readCondition returned null has neither, so it returns false.
    /// </summary>
    public bool hasCondition()
    {
        return ( conditionObj != null && conditionObj.conditionType != EWCGBothConditionType.NONE ) || childConditionList != null && childConditionList.Count > 0;
    }
    
    public static WCGBothConditionGroupObj readConditionGroupList(string _str)
    {
        return readConditionGroupList(_str, 0, 1);
    }

    /// <summary>
    /// Returns null for null or empty input, otherwise a group. Example "A:1|B:2": '|' is found at
    /// 3, so "A:1" becomes a leaf and OR is set. No delimiter follows index 4, so "B:2" becomes the
    /// second leaf and the loop ends.
    /// </summary>
    public static WCGBothConditionGroupObj readConditionGroupList(string _str, int _startIdx, int _depth)
    {
        // The depth limit only produces a log line and does not stop recursion. Top-level parsing
        // is depth 1.
        if (_depth > 5) 
        {
            Debug.LogError( " Notice!!! BothCondition depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGBothConditionGroupObj ret = new WCGBothConditionGroupObj();
        //记录括号开始处的字符位置
        int subStartIdx = _startIdx;
        int splitIdx;
        do
        {
            //寻找下一个括号位置和'与' '或' 关系符号等字符的位置
            //如果等于当前位置，说明该条件的下一个字符 为 括号/关系符号
            splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, subStartIdx);

            //如果是括号或者关系符号
            if (splitIdx == subStartIdx)
            {
                //判断下一个是否是括号
                char cTemp = _str[splitIdx];
                if (cTemp == _g_bracket_b)
                {
                    StringBuilder sb = new StringBuilder();
                    // On return splitIdx is the index of the matching ')', or -1 if the bracket
                    // never closed, in which case the remainder was taken as the subgroup text.
                    splitIdx = _readStringToEnd(_str, splitIdx, sb);
                    WCGBothConditionGroupObj subGroup = readConditionGroupList(sb.ToString(), 0, _depth + 1);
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
                    Debug.LogError( "Read Single Condition Err: " + _str + " there is a ex ')' !");
                }
                //如果是'或'符号
                else if (cTemp == _g_or)
                {
                    // Only one operator kind is expected per group. A mix is logged, and judgeType
                    // keeps whichever operator came last.
                    if (ret.judgeType == EWCGJudgeChar.AND)
                    {
                        Debug.LogError( "同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                    }
                    ret.judgeType = EWCGJudgeChar.OR;
                }
                else if (cTemp == _g_and)
                {
                    if (ret.judgeType == EWCGJudgeChar.OR)
                    {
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
                // Here the leaf text reaches up to the next operator. Brackets met before it are
                // copied into the leaf, with their nested content, rather than becoming subgroups.
                // For "T:f(a#b)|U:c" the leaves are "T:f(a#b)" and "U:c", joined by OR.
                char cTemp = _str[splitIdx];
                while (splitIdx != -1
                     && cTemp != _g_or
                     && cTemp != _g_and)
                {
                    if (cTemp == _g_bracket_b)
                    {
                        sb.Append(_g_bracket_b);
                        splitIdx = _readStringToEnd(_str, splitIdx, sb);
                        sb.Append(_g_bracket_e);
                        // An unclosed bracket ends both this loop and the outer one, with the rest
                        // of the string already collected in sb.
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
                        // A stray ')' inside leaf text is dropped without logging in this parser,
                        // and the text after it is still appended.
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

                //没必要输出错误了
                if ( splitIdx != -1 )
                {
                    //如果是'或'符号
                    if (cTemp == _g_or)
                    {
                        if (ret.judgeType == EWCGJudgeChar.AND)
                        {
                            Debug.LogError( "同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                        }
                        ret.judgeType = EWCGJudgeChar.OR;
                    }
                    else if (cTemp == _g_and)
                    {
                        if (ret.judgeType == EWCGJudgeChar.OR)
                        {
                            Debug.LogError( "同一个括号内使用不同的关系符号, 只能使用一个关系符号  '|' 或者 '~'");
                        }
                        ret.judgeType = EWCGJudgeChar.AND;
                    }
                }

                WCGBothConditionGroupObj AGrounp = new WCGBothConditionGroupObj();
                // A null from readCondition overwrites the default object the constructor created,
                // so the leaf then carries no condition.
                AGrounp.conditionObj = WCGBothConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
                subStartIdx = splitIdx + 1;
            }
            else
            {
                //读取子条件之前的部分
                StringBuilder sb = new StringBuilder(_str.Substring(subStartIdx));
                WCGBothConditionGroupObj AGrounp = new WCGBothConditionGroupObj();
                AGrounp.conditionObj = WCGBothConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
            }
        }
        while (splitIdx != -1 && subStartIdx < _str.Length);

        return ret;
    }

    /// <summary>
    /// Collects the inside of the bracket at _startIndex into _recBuilder, inner brackets kept and
    /// outer pair dropped, and returns the index of the matching ')'. It returns -1 after appending
    /// the remainder when no match exists. For "((x))" from 0 it appends "(x" then ")", returning 4
    /// with "(x)".
    /// </summary>
    protected static int _readStringToEnd( string _str, int _startIndex, System.Text.StringBuilder _recBuilder)
    {
        int depthCnt = 1;
        // 记录了 括号开始时最后检查的位置
        int preRecIndex = _startIndex;
        // The previously found bracket is appended one round late. That is why every inner bracket
        // is kept and the closing one that ends the loop is not.
        char cpre = '\0';
        do
        {
            _startIndex = preRecIndex + 1;
            // 找到下一次 开始 或者 关闭 的位置
            preRecIndex = _str.IndexOfAny(_g_arrContainArr, _startIndex);
            if (preRecIndex == -1)
            {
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
public class WCGBothConditionObj
{
    public EWCGBothConditionType conditionType;

    [NonSerialized]
    bool _m_bInit = false;
    [NonSerialized]
    _AWCGBasicBothCondition _m_cConditionInfo;
    public string infoStr = string.Empty;
    public _AWCGBasicBothCondition condition
    {
        // Parsing happens once. The flag is raised first, so a failed read is not attempted again,
        // and infoStr is emptied afterwards, so only the cached object keeps the info.
        get
        {
            if (! _m_bInit)
            {
                _m_bInit = true;
                _m_cConditionInfo = _AWCGBasicBothCondition.readCondition(conditionType, infoStr);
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
    public static WCGBothConditionObj readCondition(string _str)
    {
        // Only the first colon separates type from info, so later colons stay in the info. A
        // missing colon or an empty type name gives null silently.
        int colonIdx = _str.IndexOf(':');
        if (0 >= colonIdx)
        {
            return null;
        }
        string strType = _str.Substring(0, colonIdx);
        // This is a case-insensitive lookup. An unknown name makes Enum.Parse throw, and the throw
        // passes out through readConditionGroupList uncaught.
        EWCGBothConditionType type = (EWCGBothConditionType)(Enum.Parse(typeof(EWCGBothConditionType), strType, true));

        string strInfo = _str.Substring(colonIdx + 1);

        if (type == EWCGBothConditionType.NONE)
        {
            return null;
        }

        return new WCGBothConditionObj()
        {
            conditionType = type,
            infoStr = strInfo
        };
    }
}
