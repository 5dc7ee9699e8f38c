/*
 * Parses a condition expression into a tree of WCGTeamConditionGroupObj nodes, using '|' for OR,
 * '#' for AND and brackets for nested groups. readConditionGroupList advances a cursor through the
 * string. When a part opens with a bracket, _readStringToEnd extracts the bracket's contents and
 * the method recurses on them at one depth deeper. Other text up to the next operator becomes a
 * leaf holding a WCGTeamConditionObj, which stores the type and raw info. The raw info is parsed
 * into an _AWCGBasicTeamCondition the first time condition is read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[Serializable]
public class WCGTeamConditionGroupObj
{
    /// <summary>
    /// All of these are public and writable, including both arrays. The arrays copy the character
    /// values at type initialization, so later changes to a character field do not reach them.
    /// </summary>
    public static char _g_bracket_b = '(';
    public static char _g_bracket_e = ')';
    public static char _g_or = '|';
    public static char _g_and = '#';
    public static char[] _g_arrTotalSplitArr = new char[] { _g_bracket_b, _g_bracket_e, _g_or, _g_and };
    public static char[] _g_arrContainArr = new char[] { _g_bracket_b, _g_bracket_e };

    public WCGTeamConditionObj conditionObj;                          //  目标州在此条件目标对象中作为必然条件的条件
    public List<WCGTeamConditionGroupObj> childConditionList;         //  与当前条件并列的应验证的条件组合
    public EWCGJudgeChar judgeType;                //  默认为无效值  条件间验证方式 只会有两种 全部符合 或 只需符合其中之一

    protected WCGTeamConditionGroupObj()
    {
        conditionObj = new WCGTeamConditionObj();
        childConditionList = new List<WCGTeamConditionGroupObj>();
    }

    /// <summary>
    /// True when this node has a parsed condition of a real type or at least one child. A leaf
    /// whose text gave null from readCondition returns false.
    /// </summary>
    public bool hasCondition()
    {
        return ( conditionObj != null && conditionObj.conditionType != EWCGTeamConditionType.NONE ) || childConditionList != null && childConditionList.Count > 0;
    }
    
    public static WCGTeamConditionGroupObj readConditionGroupList(string _str, string _err)
    {
        return readConditionGroupList(_str, 0, 1, _err);
    }

    /// <summary>
    /// Null or empty input gives null; otherwise a group is returned even if nothing parsed.
    /// Example "(A:1#B:2)|C:3": the bracket spans 0 to 8 and becomes an AND child of two leaves,
    /// '|' at 9 sets OR, and "C:3" is the last leaf.
    /// </summary>
    public static WCGTeamConditionGroupObj readConditionGroupList(string _str, int _startIdx, int _depth, string _err)
    {
        // The depth warning does not stop parsing. Only brackets that start a group count toward
        // it.
        if (_depth > 5) 
        {
            Debug.LogError( _err );
            Debug.LogError( " Notice!!! Single Condition depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGTeamConditionGroupObj ret = new WCGTeamConditionGroupObj();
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
                    // Returns the matching ')' index, so the cursor continues just past it. sb
                    // receives the inner text without the outer brackets.
                    splitIdx = _readStringToEnd(_str, splitIdx, sb, _err);
                    WCGTeamConditionGroupObj subGroup = readConditionGroupList(sb.ToString(), 0, _depth + 1, _err);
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
                    // One operator kind per group is expected. Mixing is logged, and the operator
                    // read last sets judgeType, so "A:1|B:2#C:3" ends up AND over three leaves.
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
                // Text starts this part, so the leaf extends to the next operator. A bracket met
                // first is copied into the leaf text with its contents instead of becoming a
                // subgroup, as in "T:f(a#b)|U:c" giving leaves "T:f(a#b)" and "U:c".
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
                        // With an unclosed bracket the remainder is already in sb. The leaf is
                        // made from it, and the outer loop exits because splitIdx is -1.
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

                WCGTeamConditionGroupObj AGrounp = new WCGTeamConditionGroupObj();
                // readCondition may give null, which replaces the default condition object from
                // the constructor.
                AGrounp.conditionObj = WCGTeamConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
                subStartIdx = splitIdx + 1;
            }
            else
            {
                //读取子条件之前的部分
                StringBuilder sb = new StringBuilder(_str.Substring(subStartIdx));
                WCGTeamConditionGroupObj AGrounp = new WCGTeamConditionGroupObj();
                AGrounp.conditionObj = WCGTeamConditionObj.readCondition(sb.ToString());
                ret.childConditionList.Add(AGrounp);
            }
        }
        while (splitIdx != -1 && subStartIdx < _str.Length);

        return ret;
    }

    /// <summary>
    /// Starting at a '(', walks bracket by bracket, counting depth, until the matching ')'. Returns
    /// that index, or -1 after appending the rest when none exists. The recorded text keeps inner
    /// brackets but not the outer pair: "((x))" from 0 records "(x)" and returns 4.
    /// </summary>
    protected static int _readStringToEnd( string _str, int _startIndex, System.Text.StringBuilder _recBuilder, string _err)
    {
        int depthCnt = 1;
        // 记录了 括号开始时最后检查的位置
        int preRecIndex = _startIndex;
        // The bracket found in one round is appended at the start of the next, so the ')' that
        // ends the loop is never written. The null character means no bracket yet.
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
public class WCGTeamConditionObj
{
    public EWCGTeamConditionType conditionType;

    [NonSerialized]
    bool _m_bInit = false;
    [NonSerialized]
    _AWCGBasicTeamCondition _m_cConditionInfo;
    public string infoStr = string.Empty;
    public _AWCGBasicTeamCondition condition
    {
        // The flag is raised before the read, so a failed read is logged once and never repeated.
        // infoStr is then emptied, leaving the cached object as the only holder of the info.
        get
        {
            if (! _m_bInit)
            {
                _m_bInit = true;
                _m_cConditionInfo = _AWCGBasicTeamCondition.readCondition(conditionType, infoStr);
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
    public static WCGTeamConditionObj readCondition(string _str)
    {
        // The first colon divides type from info, so "Type:a:b" gives info "a:b". A missing colon
        // or an empty type name returns null with a warning.
        int colonIdx = _str.IndexOf(':');
        if (0 >= colonIdx)
        {
            Debug.LogWarning( "空的条件字符串:" + _str);
            return null;
        }
        string strType = _str.Substring(0, colonIdx);
        // Case-insensitive. An unknown name makes Enum.Parse throw, and nothing up through
        // readConditionGroupList catches it.
        EWCGTeamConditionType type = (EWCGTeamConditionType)(Enum.Parse(typeof(EWCGTeamConditionType), strType, true));

        string strInfo = _str.Substring(colonIdx + 1);

        if (type == EWCGTeamConditionType.NONE)
        {
            Debug.LogWarning( "错误的条件类型:" + _str);
            return null;
        }

        return new WCGTeamConditionObj()
        {
            conditionType = type,
            infoStr = strInfo
        };
    }
}
