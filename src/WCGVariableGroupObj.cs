/*
 * Parses a formula string into a tree of WCGVariableGroupObj nodes. The formula is made of
 * variables joined by '+', '-', '*' and '|', with optional parentheses. readVariableGroup scans
 * the string from marker to marker and keeps a pending node (recObj) that holds the operator seen
 * before the next operand. Each operand's text is handed to WCGVariableObj.readVariable, and the
 * node is appended to the root's childGroupList. A parenthesised part is cut out by
 * _readStringToEnd, parsed by a recursive call, and its subtree takes the pending operator. The
 * root of each level carries no variableObj; only leaves hold a variable and the operator written
 * before it.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

// 变量分组信息, 使用了 -()- 来进行配置, 集合体中无法设置带 + - 的数据
[System.Serializable]
public class WCGVariableGroupObj
{
    /// <summary>
    /// Set only on leaves. It stays null on each level's root and on parenthesised subtrees, and is
    /// also null when WCGVariableObj.readVariable rejects the operand text.
    /// </summary>
    public WCGVariableObj variableObj;      // 变量信息
    /// <summary>
    /// Operands and subtrees in the order they appear in the string; only the root of each parse
    /// level fills this list.
    /// </summary>
    public List<WCGVariableGroupObj> childGroupList;    // 子集变量组
    /// <summary>
    /// Operator written before this node: '+' gives ADD, '-' SUB, '*' MUL and '|' DIV. The first
    /// operand of a level keeps the enum's default value.
    /// </summary>
    public EWCGVariableCalType calType;             // 处理类型

    /// <summary>
    /// Nodes are built only from this class or subclasses. The list is created up front so the
    /// parser can add to it without null checks.
    /// </summary>
    protected WCGVariableGroupObj()
    {
        variableObj = null;
        childGroupList = new List<WCGVariableGroupObj>();
    }

    public bool hasVariable()
    {
        // True for a leaf with a typed variable or for any node with at least one child. A leaf
        // whose operand failed to parse returns false.
        return (variableObj != null && variableObj.variableType != EWCGVariableType.NONE)
            || (childGroupList != null && childGroupList.Count > 0);
    }

    // ---------------------------------- 解析字符串 ----------------------------------
    // -- 全部拆分字符 '(' ')' '+-' '*' '|'
    private static char[] _g_arrTotalSplitArr = new char[] { '(', ')', '+', '-', '*', '|'};
    /// <summary>
    /// Only the parentheses, so _readStringToEnd can track nesting without stopping at operators.
    /// </summary>
    private static char[] _g_arrContainArr = new char[] { '(', ')'};

    public static WCGVariableGroupObj readVariableGroup(string _str, string _errHeader)
    {
        // Top-level entry: the scan starts at index 0 with nesting depth 1.
        return WCGVariableGroupObj.readVariableGroup(_str, 0, 1, _errHeader);
    }
    public static WCGVariableGroupObj readVariableGroup(string _str, int _startIdx, int _depth, string _err)
    {
        // Nesting deeper than 5 is only logged; parsing goes on regardless.
        if(_depth > 5)
        {
            Debug.LogError(_err);
            Debug.LogError(" Notice!!! Single Variable depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGVariableGroupObj rObj = new WCGVariableGroupObj();
        WCGVariableGroupObj recObj = new WCGVariableGroupObj();
        int tmpStartIndex = _startIdx;
        int idx;
        char tmpChar;
        do
        {
            // 读取第一个标记符号
            idx = _str.IndexOfAny(WCGVariableGroupObj._g_arrTotalSplitArr, tmpStartIndex);

            // 首先, 对标记符号开头, 进行第一次筛选
            if (idx == tmpStartIndex)
            {
                // The marker sits right at the scan position, so no operand text comes before it.
                // It opens a group, is a stray ')', or is an operator.
                tmpChar = _str[idx];
                // - case 1 , 左括号 
                if (tmpChar == '(')
                {
                    // 内括号上下文截取
                    StringBuilder recStr = new StringBuilder();
                    // idx becomes the index of the matching ')' (or -1 if there is none), and
                    // recStr gets the content without the outer pair.
                    idx = _readStringToEnd(_str, idx, recStr, _err);

                    // 一定可以截取到')', 然后递归读内括号
                    WCGVariableGroupObj insObj = WCGVariableGroupObj.readVariableGroup(recStr.ToString(), 0, _depth + 1, _err);
                    if (insObj != null)
                    {
                        // Example "NUM@2*(NUM@3+NUM@4)": '*' is first stored on recObj. The group
                        // "NUM@3+NUM@4" is then parsed recursively and the returned subtree takes
                        // MUL, while recObj is reset so the next operand does not inherit it too.
                        insObj.calType = recObj.calType;
                        recObj.calType = EWCGVariableCalType.NONE;

                        // 此时的赋值，赋值给上一级右括号的variableGroup
                        rObj.childGroupList.Add(insObj);
                    }
                    // An unmatched '(' has consumed the rest of the string, so there is nothing
                    // left to scan.
                    if (idx == -1)
                    {
                        break;
                    }
                }
                // - case 2 , 其他
                else if (tmpChar == ')')
                {
                    // 此时的右括号为, 额外的右括号, 应该报不配对错误, 并忽略
                    Debug.LogError(_err);
                    // The stray ')' is skipped and the scan resumes right after it.
                    Debug.LogError("Read Single Variable Err: " + _str + " there is a ex ')' !");
                }
                else if (tmpChar == '+')
                {
                    // A second operator before the same operand is reported, but the later one
                    // still overwrites the earlier.
                    if (recObj.calType != EWCGVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    recObj.calType = EWCGVariableCalType.ADD;
                }
                else if (tmpChar == '-')
                {
                    if (recObj.calType != EWCGVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    recObj.calType = EWCGVariableCalType.SUB;
                }
                else if (tmpChar == '*')
                {
                    if (recObj.calType != EWCGVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    recObj.calType = EWCGVariableCalType.MUL;
                }
                else if (tmpChar == '|')
                {
                    if (recObj.calType != EWCGVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    recObj.calType = EWCGVariableCalType.DIV;
                }

                //下一次循环从新的idx往下，而不是刚刚那个标符+1
                tmpStartIndex = idx + 1;
            }
            // 标记符号不是以首字符开头
            // - case 2 , 找到第一个标记符号后, 中间有字符
            else if (idx != -1)
            {
                // 读取此标记符号和上一个标记符之间的字符串
                StringBuilder recStr = new StringBuilder(_str.Substring(tmpStartIndex, (idx - tmpStartIndex)));

                // - 此时已经读取完数据, 应进行操作符号的读取, AI 公式应该会有单独的变量, 要进行额外的回溯, 在读取之前, 要遍历所有符号, 检查是否没有临时断句
                tmpChar = _str[idx];
                // 当标记符号 不是操作符号时, 进行截取
                while (idx != -1 && tmpChar != '+' && tmpChar != '-' && tmpChar != '*' && tmpChar != '|')
                {
                    // Inside an operand, parentheses and their content are copied into the operand
                    // text instead of starting a group. The operand ends only at the next operator
                    // or at the end of the string.
                    if (tmpChar == '(')
                    {
                        recStr.Append('(');
                        idx = _readStringToEnd(_str, idx, recStr, _err);
                        recStr.Append(')');
                        if (idx == -1)
                        {
                            break;
                        }
                        // 重新识别标记符号
                        tmpStartIndex = idx + 1;
                        idx = _str.IndexOfAny(_g_arrTotalSplitArr, tmpStartIndex);
                    }
                    else if (tmpChar == ')')
                    {
                        // A stray ')' inside an operand is logged, and the text after it up to the
                        // next marker is appended to the operand.
                        Debug.LogError(_err + "Read variable Err: " + _str + " there is a ex ')' !");

                        // - 重新识别标记符号
                        tmpStartIndex = idx + 1;
                        idx = _str.IndexOfAny(_g_arrTotalSplitArr, tmpStartIndex);
                        if (idx == -1)
                        {
                            recStr.Append(_str.Substring(tmpStartIndex));
                        }
                        else
                        {
                            recStr.Append(_str.Substring(tmpStartIndex, idx - tmpStartIndex));
                        }
                    }
                    if (idx != -1)
                    {
                        tmpChar = _str[idx];
                    }
                }
                // The collected text becomes this node's variable. A fresh recObj then waits to
                // receive the operator that ended this operand.
                recObj.variableObj = WCGVariableObj.readVariable(recStr.ToString());
                rObj.childGroupList.Add(recObj);
                recObj = new WCGVariableGroupObj();

                if (idx != -1)
                {
                    if (tmpChar == '+')
                    {
                        if (recObj.calType != EWCGVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        recObj.calType = EWCGVariableCalType.ADD;
                    }
                    else if (tmpChar == '-')
                    {
                        if (recObj.calType != EWCGVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        recObj.calType = EWCGVariableCalType.SUB;
                    }
                    else if (tmpChar == '*')
                    {
                        if (recObj.calType != EWCGVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        recObj.calType = EWCGVariableCalType.MUL;
                    }
                    else if (tmpChar == '|')
                    {
                        if (recObj.calType != EWCGVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        recObj.calType = EWCGVariableCalType.DIV;
                    }
                }

                //下一次循环从新的idx往下
                tmpStartIndex = idx + 1;
            }
            else
            {
                // - case 3 , 最后一个变量信息
                StringBuilder recStr = new StringBuilder(_str.Substring(tmpStartIndex));
                // No marker is left, so the remainder is the final operand. Example "NUM@2+NUM@5":
                // "NUM@2" is read when the '+' is reached, ADD goes to the pending node, and this
                // branch reads "NUM@5" as ADD.
                recObj.variableObj = WCGVariableObj.readVariable(recStr.ToString());
                rObj.childGroupList.Add(recObj);
                recObj = new WCGVariableGroupObj();
            }
        } while (idx != -1 && tmpStartIndex < _str.Length);

        // Null comes back only for null or empty input. Otherwise a root is returned even if some
        // of its leaves hold no variable.
        return rObj;
    }

    // 返回, 字符串终止点
    protected static int _readStringToEnd(string _str, int _startIndex, StringBuilder _recBuilder, string _err)
    {
        // 上下文截取
        int l = 1;
        // l counts the open parentheses and starts at 1 for the '(' at _startIndex. Each pass
        // appends the previous paren and the text up to the next one, so the outer pair is left
        // out. Example: "(a(b)c)" from index 0 yields "a(b)c" and returns 6.
        int idx = _startIndex;
        char tmpChar = '\0';
        do
        {
            _startIndex = idx + 1;
            idx = _str.IndexOfAny(WCGVariableGroupObj._g_arrContainArr, _startIndex);
            if (idx == -1)
            {
                // 没有找到对应的结束字符
                Debug.LogError(_err);
                Debug.LogError("Read Single Variable Err: " + _str + " there is no ')' to be fixed!");
                // With no matching ')', the rest of the string is kept as the content and -1 tells
                // the caller to stop scanning.
                _recBuilder.Append(_str, _startIndex, (_str.Length - _startIndex));
                return -1;
            }

            // 如果上一次读取的字符不为空, 则继续添加
            if (tmpChar != '\0')
            {
                // The paren that ended the previous pass is an inner one, so it belongs to the
                // content.
                _recBuilder.Append(tmpChar);
            }
            _recBuilder.Append(_str.Substring(_startIndex, (idx - _startIndex)));
            tmpChar = _str[idx];
            if (tmpChar == ')')
            {
                l--;
            }
            else
            {
                l++;
            }
        } while (l > 0);
        return idx;
    }
};
