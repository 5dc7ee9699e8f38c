/*
 * Parses a condition expression into a tree of WCGABConditionGroupObj nodes. Leaves hold a
 * WCGABConditionObj read from "Type:info" text, and branches hold child groups joined by '|' (OR)
 * or '#' (AND). readConditionGroupList scans the string left to right. For each bracket that opens
 * a group, it asks _readStringToEnd for the inner text and parses that text recursively one depth
 * level deeper. Text between operators becomes a leaf through WCGABConditionObj.readCondition,
 * which splits off the type name and keeps the rest as raw info. That info is turned into an
 * _AWCGBasicABCondition only when the condition property is first read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class WCGABConditionGroupObj
{
    /// <summary>
    /// These are public and writable, but the two arrays below copy their values once at type
    /// initialization. Changing one later would leave the IndexOfAny searches and the direct
    /// character comparisons out of step.
    /// </summary>
    public static char _g_bracket_b = '(';
    public static char _g_bracket_e = ')';
    public static char _g_or = '|';
    public static char _g_and = '#';
    private static char[] _g_arrTotalSplitArr = new char[] { _g_bracket_b, _g_bracket_e, _g_or, _g_and };
    private static char[] _g_arrContainArr = new char[] { _g_bracket_b, _g_bracket_e };

    public WCGABConditionObj conditionObj;                          //  目标州在此条件目标对象中作为必然条件的条件
    public List<WCGABConditionGroupObj> childConditionList;         //  与当前条件并列的应验证的条件组合
    public EWCGJudgeChar judgeType;                //  默认为无效值  条件间验证方式 只会有两种 全部符合 或 只需符合其中之一

    protected WCGABConditionGroupObj()
    {
        conditionObj = new WCGABConditionObj();
        childConditionList = new List<WCGABConditionGroupObj>();
    }

    /// <summary>
    /// A leaf whose text failed to parse holds a null conditionObj and no children, so it reports
    /// false. Any node with at least one child reports true.
    /// </summary>
    public bool hasCondition()
    {
        return ( conditionObj != null && conditionObj.conditionType != EWCGABConditionType.NONE ) || childConditionList != null && childConditionList.Count > 0;
    }
    
    public static WCGABConditionGroupObj readConditionGroupList(string _str, string _err)
    {
        return readConditionGroupList(_str, 0, 1, _err);
    }

    /// <summary>
    /// Null or empty input gives null; otherwise a group is returned even if nothing in it parsed.
    /// Example "(A:1#B:2)|C:3": the '(' at 0 is read up to its ')' at 8, and "A:1#B:2" becomes a
    /// child AND group of two leaves. The '|' at 9 sets OR, and "C:3" becomes a leaf.
    /// </summary>
    public static WCGABConditionGroupObj readConditionGroupList(string _str, int _startIdx, int _depth, string _err)
    {
        // Depth beyond five is only logged, and parsing goes on. Only brackets that open a group
        // raise the depth; brackets inside leaf text do not.
        if (_depth > 5) 
        {
            Debug.LogError( _err );
            Debug.LogError( " Notice!!! Single Condition depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGABConditionGroupObj ret = new WCGABConditionGroupObj();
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
                    // splitIdx becomes the index of the matching ')', so the cursor resumes right
                    // after it. The subgroup text excludes the outer brackets and is parsed from
                    // its own index 0.
                    splitIdx = _readStringToEnd(_str, splitIdx, sb, _err);
                    WCGABConditionGroupObj subGroup = readConditionGroupList(sb.ToString(), 0, _depth + 1, _err);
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
                    // Mixing operators in one group is logged, but the last operator read wins.
                    // "A:1|B:2#C:3" yields one AND group over three leaves.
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
                // Plain text comes before a delimiter, so the leaf runs on to the next operator
                // and copies any brackets into its text instead of parsing them as groups. For
                // "F:x(1|2)#G:y" the first leaf is "F:x(1|2)", with the inner '|' included.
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
                        // The bracket never closed, so the rest of the string is already in sb.
                        // The leaf is built from it, and the outer loop stops because splitIdx is
                        // -1.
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

                // readCondition may return null, which replaces the constructor's default
                // condition object on this leaf.
                WCGABConditionGroupObj AGrounp = new WCGABConditionGroupObj();
                AGrounp.conditionObj = WCGABConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
                subStartIdx = splitIdx + 1;
            }
            else
            {
                //读取子条件之前的部分
                StringBuilder sb = new StringBuilder(_str.Substring(subStartIdx));
                WCGABConditionGroupObj AGrounp = new WCGABConditionGroupObj();
                AGrounp.conditionObj = WCGABConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
            }
        }
        while (splitIdx != -1 && subStartIdx < _str.Length);

        return ret;
    }

    /// <summary>
    /// _startIndex must point at a '('. Records the text up to the matching ')' without the outer
    /// pair and returns that ')' index, or -1 if it never closes. Example "(a(b)c)" from 0: '(' at
    /// 2 appends "a", ')' at 4 appends "(b", and ')' at 6 appends ")c". Depth then reaches 0,
    /// giving "a(b)c" and a return of 6.
    /// </summary>
    protected static int _readStringToEnd( string _str, int _startIndex, System.Text.StringBuilder _recBuilder, string _err)
    {
        int depthCnt = 1;
        // 记录了 括号开始时最后检查的位置
        int preRecIndex = _startIndex;
        // Holds the bracket found in the previous round and is appended at the start of the next
        // round. This keeps inner brackets while the final ')' is left out. The null character
        // means no bracket has been found yet.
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
public class WCGABConditionObj
{
    public EWCGABConditionType conditionType;

    [NonSerialized]
    bool _m_bInit = false;
    [NonSerialized]
    _AWCGBasicABCondition _m_cConditionInfo;
    public string infoStr = string.Empty;
    public _AWCGBasicABCondition condition
    {
        // The flag is set before parsing, so a null result is logged once and not retried. infoStr
        // is then cleared, leaving the info only in the cached object. The flag and cache are
        // excluded from serialization.
        get
        {
            if (! _m_bInit)
            {
                _m_bInit = true;
                _m_cConditionInfo = _AWCGBasicABCondition.readCondition(conditionType, infoStr);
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
    public static WCGABConditionObj readCondition(string _str)
    {
        // Splits at the first colon only, so "Type:a:b" gives type "Type" and info "a:b". No colon
        // (-1) or a colon at index 0 returns null.
        int colonIdx = _str.IndexOf(':');
        if (0 >= colonIdx)
        {
            Debug.LogWarning( "空的条件字符串:" + _str);
            return null;
        }
        string strType = _str.Substring(0, colonIdx);
        // The match is case-insensitive. Enum.Parse throws on an unknown name and nothing here
        // catches it, so the exception also escapes readConditionGroupList.
        EWCGABConditionType type = (EWCGABConditionType)(Enum.Parse(typeof(EWCGABConditionType), strType, true));

        string strInfo = _str.Substring(colonIdx + 1);

        if (type == EWCGABConditionType.NONE)
        {
            Debug.LogWarning( "错误的条件类型:" + _str);
            return null;
        }

        return new WCGABConditionObj()
        {
            conditionType = type,
            infoStr = strInfo
        };
    }
}
