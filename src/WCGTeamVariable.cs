/*
 * Parses formula text into a tree of operands joined by '+', '-', '*' and '|', then turns each
 * operand into a typed value object. readVariableGroup walks the string and builds one
 * WCGTeamVariableGroupObj node per operand or bracketed sub-expression, storing on each node the
 * operator written before it. _readStringToEnd supplies the text between matching brackets. Each
 * leaf holds a WCGTeamVariableObj that splits "TYPE@info" at its first '@' and keeps the info text
 * raw. Only when variableInfo is first read is that text handed to
 * _AWCGBasicTeamVariableObj.readVariable, which picks the parser for the type and caches its
 * result.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Node of a parsed formula tree. A leaf carries its operand in variableObj and has an empty child
/// list. The root returned by readVariableGroup, and each bracketed sub-expression, has a null
/// variableObj and holds its operands and sub-trees in childGroupList.
/// </summary>
[System.Serializable]
public class WCGTeamVariableGroupObj
{
    /// <summary>
    /// Every character that ends an operand: the two brackets and the four operators. Outside
    /// brackets, operand text cannot contain any of them, so in "NUM@-5" the '-' is read as
    /// subtraction and the operand text is only "NUM@".
    /// </summary>
    static char[] _g_arrTotalSplitArr= new char[] { '(', ')', '+', '-', '*', '|' };
    /// <summary>
    /// Only the brackets. _readStringToEnd scans for these to track nesting, so operators inside
    /// brackets are copied as plain text.
    /// </summary>
    static char[] _g_arrContainArr = new char[] { '(', ')' };

    //////////////////////////////////////////////////////////////////////////
    public WCGTeamVariableObj variableObj;
    /// <summary>
    /// Children in the order they appear in the text; leaves keep this list empty.
    /// </summary>
    public List<WCGTeamVariableGroupObj> childGroupList;
    /// <summary>
    /// Operator written just before this node: ADD for '+', SUB for '-', MUL for '*' and DIV for
    /// '|'. The first operand is left unset unless the text opens with an operator, so "-NUM@1"
    /// gives a single child with SUB.
    /// </summary>
    public EWCGTeamVariableCalType calType;

    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableGroupObj()
    {
        // Starts empty, and readVariableGroup fills either variableObj or childGroupList. The
        // child list is created here so the parser can add to it directly.
        variableObj = null;
        childGroupList = new List<WCGTeamVariableGroupObj>();
    }

    //////////////////////////////////////////////////////////////////////////
    public bool hasVariable()
    {
        // True when the node has an operand of a real type or any children. A root whose operands
        // all failed to parse still returns true, because the parser adds such leaves with a null
        // variableObj.
        return (variableObj != null && variableObj.variableType != EWCGTeamVariableType.NONE) || (childGroupList!=null && childGroupList.Count>0);
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableGroupObj readVariableGroup(string _str, string _errHeader)
    {
        // Parses the whole string from index 0 at depth 1. _errHeader is logged ahead of every
        // parse error so the message can be traced to its config entry.
        return readVariableGroup(_str, 0, 1, _errHeader);
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableGroupObj readVariableGroup(string _str, int _startIdx, int _depth, string _err)
    {
        // Nesting past five bracket levels is only logged; parsing goes on.
        if(_depth>5)
        {
            Debug.LogError(_err);
            Debug.LogError(" Notice!!! Single Variable depth more than 5!!! conditionStr: " + _str + " depth: " + _depth);
        }

        //////////////////////////////////////////////////////////////////////////
        if (string.IsNullOrEmpty(_str))
            return null;

        // Result node: each operand and each bracketed sub-tree becomes one of its children.
        WCGTeamVariableGroupObj totalVariableGroup = new WCGTeamVariableGroupObj();
        // Pending node for the next operand. Operator characters seen before it set its calType.
        // It is added to the result once its operand text is read, then replaced by a fresh node.
        WCGTeamVariableGroupObj lastVariableGroup = new WCGTeamVariableGroupObj();

        // Start of the text not yet consumed. After each step it moves one past the character that
        // ended the step.
        int lastSplitIdx = _startIdx;
        int splitIdx;
        //////////////////////////////////////////////////////////////////////////
        do 
        {
            // Three cases follow. The next split character may sit right at the read position,
            // meaning a bracket or operator with no operand text before it. It may lie further on,
            // so operand text comes first. Or none remains, so the rest of the string is the last
            // operand.
            splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, lastSplitIdx);
            if(splitIdx == lastSplitIdx)
            {
                char splitTag = _str[splitIdx];
                // A bracket opening a sub-expression. For "*(NUM@2-RND@10)", the inner text
                // "NUM@2-RND@10" is parsed recursively into its own node with two children, and
                // splitIdx moves to the matching ')'.
                if (splitTag == '(')
                {
                    System.Text.StringBuilder containedStr = new System.Text.StringBuilder();
                    splitIdx = _readStringToEnd(_str, splitIdx, containedStr, _err);
                    WCGTeamVariableGroupObj childVariableGroup = readVariableGroup(containedStr.ToString(), 0, _depth+1, _err);
                    // Empty brackets give null and add nothing, so the pending operator carries
                    // over to the next operand.
                    if (childVariableGroup != null)
                    {
                        // The operator written before the bracket, such as the '*' in "*(...)",
                        // moves from the pending node to the sub-tree. The pending node itself is
                        // reused rather than added.
                        childVariableGroup.calType = lastVariableGroup.calType;

                        //关系符号用完了, 置成None
                        lastVariableGroup.calType = EWCGTeamVariableCalType.NONE;
                        totalVariableGroup.childGroupList.Add(childVariableGroup);
                    }

                    // -1 means no matching ')' was found. The unclosed text has already been
                    // parsed as the sub-tree, so parsing stops here.
                    if (splitIdx == -1) break;
                }
                else if (splitTag == ')')
                {
                    // A ')' with no opening bracket is logged and then skipped by the step below.
                    Debug.LogError(_err);
                    Debug.LogError("Read Single Variable Err: " + _str + " there is a ex ')' !");
                }
                else if (splitTag == '+')
                {
                    if(lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    lastVariableGroup.calType = EWCGTeamVariableCalType.ADD;
                }
                else if (splitTag == '-')
                {
                    // In "NUM@1+-NUM@2" the '+' is already pending when '-' arrives, so this logs
                    // an error and SUB replaces ADD.
                    if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    lastVariableGroup.calType = EWCGTeamVariableCalType.SUB;
                }
                else if (splitTag == '*')
                {
                    if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    lastVariableGroup.calType = EWCGTeamVariableCalType.MUL;
                }
                else if (splitTag == '|')
                {
                    // '|' is the division sign and maps to DIV.
                    if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                    {
                        Debug.LogError(_err);
                        Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                    }
                    lastVariableGroup.calType = EWCGTeamVariableCalType.DIV;
                }

                // Step past the bracket or operator; after a '(' this also skips its matching ')'.
                lastSplitIdx = splitIdx + 1;
            }
            else if(splitIdx!=-1)
            {
                // Operand text runs from the read position up to the split character. In
                // "NUM@5+NUM@2" this is "NUM@5", ended by the '+' at index 5.
                System.Text.StringBuilder variableStringBuilder =  new System.Text.StringBuilder(_str.Substring(lastSplitIdx, splitIdx - lastSplitIdx));
                char splitTag = _str[splitIdx];
                // Brackets met inside an operand are folded into its text instead of being parsed,
                // until an operator or the end of the string. For example, "T@f(x)+NUM@1" yields
                // operand text "T@f(x)".
                while (splitIdx != -1 && splitTag !='+' && splitTag != '-' && splitTag != '*' && splitTag != '|')
                {
                    if (splitTag == '(')
                    {
                        variableStringBuilder.Append('(');
                        // Copies the bracket's inner text, nested brackets included; the appends
                        // on either side restore the outer pair.
                        splitIdx = _readStringToEnd(_str, splitIdx, variableStringBuilder, _err);
                        variableStringBuilder.Append(')');

                        // No matching ')': the text gathered so far becomes the operand, and the
                        // outer loop ends because splitIdx is -1.
                        if (splitIdx == -1) break;

                        lastSplitIdx = splitIdx + 1;
                        splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, lastSplitIdx);
                    }
                    else if (splitTag == ')')
                    {
                        // A stray ')' is logged and left out of the operand. The text after it, up
                        // to the next split character or the end, is appended.
                        Debug.LogError(_err + "Read variable Err: " + _str + " there is a ex ')' !");
                        lastSplitIdx = splitIdx + 1;
                        splitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, lastSplitIdx);
                        if (splitIdx == -1)
                        {
                            variableStringBuilder.Append(_str.Substring(lastSplitIdx));
                        }
                        else
                        {
                            variableStringBuilder.Append(_str.Substring(lastSplitIdx, splitIdx - lastSplitIdx));
                        }
                    }

                    //////////////////////////////////////////////////////////////////////////
                    if (splitIdx != -1)
                    {
                        splitTag = _str[splitIdx];
                    }
                }

                //////////////////////////////////////////////////////////////////////////
                lastVariableGroup.variableObj = WCGTeamVariableObj.readVariable(variableStringBuilder.ToString());
                totalVariableGroup.childGroupList.Add(lastVariableGroup);
                lastVariableGroup = new WCGTeamVariableGroupObj();

                // The operator that ended the operand goes onto the fresh node, so it applies to
                // the next operand.
                if (splitIdx != -1)
                {
                    if (splitTag == '+')
                    {
                        if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        lastVariableGroup.calType = EWCGTeamVariableCalType.ADD;
                    }
                    else if (splitTag == '-')
                    {
                        if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        lastVariableGroup.calType = EWCGTeamVariableCalType.SUB;
                    }
                    else if (splitTag == '*')
                    {
                        if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        lastVariableGroup.calType = EWCGTeamVariableCalType.MUL;
                    }
                    else if (splitTag == '|')
                    {
                        if (lastVariableGroup.calType != EWCGTeamVariableCalType.NONE)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }
                        lastVariableGroup.calType = EWCGTeamVariableCalType.DIV;
                    }
                }

                // Moves past the operator. When the operand ran to the end (splitIdx -1) this sets
                // 0, but the loop condition stops first.
                lastSplitIdx = splitIdx + 1;
            }
            else
            {
                System.Text.StringBuilder variableStringBuilder = new System.Text.StringBuilder(_str.Substring(lastSplitIdx));
                lastVariableGroup.variableObj = WCGTeamVariableObj.readVariable(variableStringBuilder.ToString());
                totalVariableGroup.childGroupList.Add(lastVariableGroup);
                // The loop ends when no split character is left or the read position reaches the
                // end. A trailing operator, as in "NUM@1+", is therefore set on a node that is
                // never added.
                lastVariableGroup = new WCGTeamVariableGroupObj();
            }
        }while (splitIdx != -1 && lastSplitIdx < _str.Length);
        //////////////////////////////////////////////////////////////////////////
        return totalVariableGroup;
    }

    //////////////////////////////////////////////////////////////////////////
    protected static int _readStringToEnd(string _str, int _startIndex, System.Text.StringBuilder _recBuilder, string _err)
    {
        // Copies the text inside the bracket at _startIndex into _recBuilder without the outer
        // pair and returns the index of the matching ')'. For "(a(b)c)" at 0, the scan stops at
        // '(' 2, ')' 4 and ')' 6 with depth going 2, 1, 0. The builder gets "a(b)c" and 6 is
        // returned.
        int lAntiDepth = 1;
        int containIdx = _startIndex;
        // Bracket that ended the previous piece. It is written before the next piece so inner
        // brackets survive, while the ')' that brings depth to zero is never written.
        char ptag = '\0';
        do 
        {
            _startIndex = containIdx + 1;
            containIdx = _str.IndexOfAny(_g_arrContainArr, _startIndex);
            // The string ran out before depth returned to zero. The rest is appended, and -1 tells
            // callers the bracket never closed.
            if(containIdx == -1)
            {
                Debug.LogError(_err);
                Debug.LogError("Read Single Variable Err: " + _str + " there is no ')' to be fixed!");
                _recBuilder.Append(_str, _startIndex, _str.Length - _startIndex);
                return -1;
            }

            //////////////////////////////////////////////////////////////////////////
            if (ptag != '\0')
            {
                _recBuilder.Append(ptag);
            }
            _recBuilder.Append(_str.Substring(_startIndex, containIdx - _startIndex));

            //////////////////////////////////////////////////////////////////////////
            ptag = _str[containIdx];
            if(ptag == ')')
            {
                --lAntiDepth;
            }
            else
            {
                ++lAntiDepth;
            }
        } while (lAntiDepth > 0);

        //////////////////////////////////////////////////////////////////////////
        return containIdx;
    }
}

/// <summary>
/// One operand as written in config: its type and the raw text after the first '@'. The typed
/// object is built lazily by variableInfo.
/// </summary>
[System.Serializable]
public class WCGTeamVariableObj
{
    /// <summary>
    /// Splits at the first '@', so "SPE_GROUP_PRO@3@P" gives type SPE_GROUP_PRO and infoStr "3@P",
    /// which the subclass parser later splits again. The type name is matched ignoring case.
    /// </summary>
    static public WCGTeamVariableObj readVariable(string _str)
    {
        int splitIdx = _str.IndexOf('@');
        // -1 (no '@') and 0 (empty type name) both give null.
        if (0 >= splitIdx) return null;

        //////////////////////////////////////////////////////////////////////////
        string variableTypeStr = _str.Substring(0, splitIdx);
        // Enum.Parse throws on a name that is not a member. Nothing here catches it, so the
        // exception reaches the caller of readVariableGroup.
        EWCGTeamVariableType variableType = (EWCGTeamVariableType)System.Enum.Parse(typeof(EWCGTeamVariableType), variableTypeStr, true);

        string valueStr = _str.Substring(splitIdx + 1);

        //////////////////////////////////////////////////////////////////////////
        if (variableType == EWCGTeamVariableType.NONE) return null;
        return new WCGTeamVariableObj() { variableType = variableType, infoStr = valueStr };
    }

    /// <summary>
    /// Parses several operands joined by '*', each in the same "TYPE@info" form as readVariable.
    /// Any part without a type prefix, or of type NONE, makes the whole call return null, dropping
    /// parts already parsed. An empty string gives one empty part and so null.
    /// </summary>
    static public List<WCGTeamVariableObj> readVariablList(string _str)
    {
        List<WCGTeamVariableObj> variableInfoList = new List<WCGTeamVariableObj>();
        // Split keeps empty parts, so a doubled '*' yields an empty part that ends the call with
        // null.
        string[] arrChildStr = _str.Split(new char[] { '*' });
        foreach(string childStr in arrChildStr)
        {
            int splitIdx = childStr.IndexOf('@');
            if (0 >= splitIdx) return null;

            //////////////////////////////////////////////////////////////////////////
            string variableTypeStr = childStr.Substring(0, splitIdx);
            EWCGTeamVariableType variableType = (EWCGTeamVariableType)System.Enum.Parse(typeof(EWCGTeamVariableType), variableTypeStr, true);

            string valueStr = childStr.Substring(splitIdx + 1);

            //////////////////////////////////////////////////////////////////////////
            if (variableType == EWCGTeamVariableType.NONE) return null;
            WCGTeamVariableObj variableInfoObj = new WCGTeamVariableObj();
                variableInfoObj.variableType = variableType;
                variableInfoObj.infoStr      = valueStr;
            variableInfoList.Add(variableInfoObj);
        }
        return variableInfoList;
    }
    //////////////////////////////////////////////////////////////////////////
    public EWCGTeamVariableType variableType;
    /// <summary>
    /// Raw text after the first '@'. It is emptied once variableInfo has parsed it, so it cannot be
    /// parsed a second time from this object.
    /// </summary>
    public string               infoStr;
    /// <summary>
    /// The cache flag and parsed result are not serialized, so an object restored from serialized
    /// data starts unparsed.
    /// </summary>
    [System.NonSerialized]
    private bool _m_bInit = false;
    [System.NonSerialized]
    private _AWCGBasicTeamVariableObj _m_cVariableInfo;

    /// <summary>
    /// Parses on first read and caches the result. The flag is set before parsing, so a failure is
    /// not retried, whether it is a null result or an exception from the NUM or RND parsers; later
    /// reads return null.
    /// </summary>
    public _AWCGBasicTeamVariableObj variableInfo
    {
        get 
        {
            if (!_m_bInit)
            {
                _m_bInit = true;
                _m_cVariableInfo = _AWCGBasicTeamVariableObj.readVariable(variableType, infoStr);
                if(_m_cVariableInfo == null)
                {
                    Debug.LogError("计算公式数据读取失败:" + variableType + ":" + infoStr);
                }
                // The raw text is cleared even when parsing returned null.
                infoStr = string.Empty;
            }

            //////////////////////////////////////////////////////////////////////////
            return _m_cVariableInfo; 
        }
    }
}

/// <summary>
/// Operand text "campId@resourceType", e.g. "3@R" with R a EWCGCampResouceType name matched
/// ignoring case. Parts after the second are ignored. Fewer than two parts, a non-integer id or an
/// unknown name is logged and gives null.
/// </summary>
public class WCGTeamVariableCampRes : _AWCGBasicTeamVariableObj
{
    public int campId { get { return _m_lCampId; } }
    public EWCGCampResouceType valueType { get { return _m_eResType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.CAMP_RES; } }

    //////////////////////////////////////////////////////////////////////////
    private int _m_lCampId;
    private EWCGCampResouceType _m_eResType;


    //////////////////////////////////////////////////////////////////////////
    public WCGTeamVariableCampRes() { }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableCampRes readVariable(string _str)
    {
        WCGTeamVariableCampRes resultObj = new WCGTeamVariableCampRes();
        string[] arrParams = _str.Split(new char[] { '@' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:gampid:ResvalueType Error Str: " + _str);
            return null;
        }

        try
        {
            resultObj._m_lCampId = int.Parse(arrParams[0]);
            resultObj._m_eResType = (EWCGCampResouceType)System.Enum.Parse(typeof(EWCGCampResouceType), arrParams[1], true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
        }
        return null;
    }
}


/// <summary>
/// Operand text "target@propertyType". The first part is tried as an integer camp id, and only when
/// that fails is it parsed as a EWCGEffectTargetType name. So "4@P" sets CampID 4 and leaves
/// TargetType NONE, while a target name leaves CampID 0.
/// </summary>
public class WCGTeamVariableCampValue : _AWCGBasicTeamVariableObj
{
    public EWCGEffectTargetType TargetType { get { return _m_eTargetType; } }
    public EWCGCampPropertyType ValueType { get { return _m_eValueType; } }
    public int CampID { get { return _m_iCampId; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.CAMP_PRO; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGEffectTargetType _m_eTargetType;
    private EWCGCampPropertyType _m_eValueType;
    private int _m_iCampId;
    
    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableCampValue()
    {
        // Stays NONE when the first part parses as a camp id.
        _m_eTargetType = EWCGEffectTargetType.NONE;
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableCampValue readVariable(string _str)
    {
        WCGTeamVariableCampValue resultObj = new WCGTeamVariableCampValue();
        string[] arrParams = _str.Split(new char[] { '@' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum@target@value_type Error Str: " + _str);
            return null;
        }

        try
        {
            int campid = 0;
            if (int.TryParse(arrParams[0], out campid))
            {
                resultObj._m_iCampId = campid;
            }
            else
            {
                resultObj._m_eTargetType = (EWCGEffectTargetType)System.Enum.Parse(typeof(EWCGEffectTargetType), arrParams[0], true);
            }
            resultObj._m_eValueType = (EWCGCampPropertyType)System.Enum.Parse(typeof(EWCGCampPropertyType), arrParams[1], true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum@target@value_type Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Constant number operand. The text is parsed with float.Parse, which follows the invariant
/// culture's number format and throws on bad text, as this method does not catch it.
/// </summary>
public class WCGTeamVariableNum : _AWCGBasicTeamVariableObj
{
    public float Value { get { return _m_value; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.NUM; } }

    //////////////////////////////////////////////////////////////////////////
    private float _m_value;

    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableNum()
    {
        _m_value = 0;
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableNum readVariable(string _str)
    {
        return new WCGTeamVariableNum() { _m_value = float.Parse(_str, System.Globalization.CultureInfo.InvariantCulture) };
    }
}

/// <summary>
/// Operand text is a single integer, stored as maxValue.
/// </summary>
public class WCGTeamVariableRnd : _AWCGBasicTeamVariableObj
{
    public int maxValue { get { return _m_iMaxValue; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.RND; } }

    //////////////////////////////////////////////////////////////////////////
    private int _m_iMaxValue;

    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableRnd()
    {
        _m_iMaxValue = 0;
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableRnd readVariable(string _str)
    {
        // int.Parse is not wrapped here, so text that is not an integer throws into the
        // variableInfo getter.
        return new WCGTeamVariableRnd() { _m_iMaxValue = int.Parse(_str) };
    }
}

/// <summary>
/// Operand text "groupId@propertyType": an integer group id, then a EWCGTeamPropertyType name
/// matched ignoring case. Fewer than two parts, or a failed parse, is logged and gives null.
/// </summary>
public class WCGTeamVariableSpecialGroupPro : _AWCGBasicTeamVariableObj
{
    public int groupId { get { return _m_lGroupId;} }
    public EWCGTeamPropertyType propertyType { get { return _m_eProType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.SPE_GROUP_PRO; } }

    //////////////////////////////////////////////////////////////////////////
    private int                     _m_lGroupId;
    private EWCGTeamPropertyType   _m_eProType;




    //////////////////////////////////////////////////////////////////////////
    public WCGTeamVariableSpecialGroupPro() { }


    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableSpecialGroupPro readVariable(string _str)
    {
        WCGTeamVariableSpecialGroupPro resultObj = new WCGTeamVariableSpecialGroupPro();
        string[] arrParams = _str.Split(new char[]{ '@'});
        if (arrParams.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:proType Error Str: " + _str);
            return null;
        }

        try
        {
            resultObj._m_lGroupId = int.Parse(arrParams[0]);
            resultObj._m_eProType = (EWCGTeamPropertyType)System.Enum.Parse(typeof(EWCGTeamPropertyType), arrParams[1], true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:proType Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Operand text "groupId@valueType": an integer group id, then a EWCGTeamValueType name matched
/// ignoring case. Fewer than two parts, or a failed parse, is logged and gives null.
/// </summary>
public class WCGTeamVariableSpecialGroupValue : _AWCGBasicTeamVariableObj
{
    public int groupId { get { return _m_lGroupId;} }
    public EWCGTeamValueType valueType { get { return _m_eValueType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.SPE_GROUP_VALUE; } }

    //////////////////////////////////////////////////////////////////////////
    private int                     _m_lGroupId;
    private EWCGTeamValueType       _m_eValueType;




    //////////////////////////////////////////////////////////////////////////
    public WCGTeamVariableSpecialGroupValue() { }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableSpecialGroupValue readVariable(string _str)
    {
        WCGTeamVariableSpecialGroupValue resultObj = new WCGTeamVariableSpecialGroupValue();
        string[] arrParams = _str.Split(new char[] { '@' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:valueType Error Str: " + _str);
            return null;
        }

        try
        {
            resultObj._m_lGroupId = int.Parse(arrParams[0]);
            resultObj._m_eValueType = (EWCGTeamValueType)System.Enum.Parse(typeof(EWCGTeamValueType), arrParams[1], true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:valueType Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Operand text is only a EWCGTeamPropertyType name, matched ignoring case. An unknown name is
/// logged and gives null.
/// </summary>
public class WCGTeamVariableTeamPro : _AWCGBasicTeamVariableObj
{
    public EWCGTeamPropertyType PropertyType { get { return _m_ePropertyType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.TEAM_PRO; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGTeamPropertyType _m_ePropertyType;
    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableTeamPro()
    {
        _m_ePropertyType = EWCGTeamPropertyType.NONE;
    }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableTeamPro readVariable(string _str)
    {
        WCGTeamVariableTeamPro resultObj = new WCGTeamVariableTeamPro();
        try
        {
            resultObj._m_ePropertyType = (EWCGTeamPropertyType)System.Enum.Parse(typeof(EWCGTeamPropertyType), _str, true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Pro example: enum:target:property Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Operand text "groupId@resourceType" with a EWCGResouceType name. It reports SPE_GROUP_RES, the
/// type the dispatcher below maps to this class.
/// </summary>
public class WCGTeamVariableTeamRes : _AWCGBasicTeamVariableObj
{
    public int groupId { get { return _m_lGroupId; } }
    public EWCGResouceType valueType { get { return _m_eResType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.SPE_GROUP_RES; } }

    //////////////////////////////////////////////////////////////////////////
    private int _m_lGroupId;
    private EWCGResouceType _m_eResType;




    //////////////////////////////////////////////////////////////////////////
    public WCGTeamVariableTeamRes() { }


    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableTeamRes readVariable(string _str)
    {
        WCGTeamVariableTeamRes resultObj = new WCGTeamVariableTeamRes();
        string[] arrParams = _str.Split(new char[] { '@' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
            return null;
        }

        try
        {
            resultObj._m_lGroupId = int.Parse(arrParams[0]);
            resultObj._m_eResType = (EWCGResouceType)System.Enum.Parse(typeof(EWCGResouceType), arrParams[1], true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Cost example: enum:groupId:ResvalueType Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Operand text is only a EWCGTeamValueType name, matched ignoring case. An unknown name is logged
/// and gives null.
/// </summary>
public class WCGTeamVariableTeamValue : _AWCGBasicTeamVariableObj
{
    public EWCGTeamValueType ValueType { get { return _m_eValueType; } }
    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.TEAM_VALUE; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGTeamValueType _m_eValueType;
    //////////////////////////////////////////////////////////////////////////
    protected WCGTeamVariableTeamValue() { }

    //////////////////////////////////////////////////////////////////////////
    public static WCGTeamVariableTeamValue readVariable(string _str)
    {
        WCGTeamVariableTeamValue resultObj = new WCGTeamVariableTeamValue();
        try
        {
            resultObj._m_eValueType = (EWCGTeamValueType)System.Enum.Parse(typeof(EWCGTeamValueType), _str, true);
            return resultObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum:value_type Error Str: " + _str);
        }
        return null;
    }
}

/// <summary>
/// Base of the typed operands. Each subclass defined alongside it reports a fixed variableType and
/// parses its own info text through a static readVariable.
/// </summary>
public abstract class _AWCGBasicTeamVariableObj
{
    public abstract EWCGTeamVariableType variableType { get; }
    protected _AWCGBasicTeamVariableObj() { }


    /// <summary>
    /// Picks the parser matching _variableType and passes the info text on. NONE, and any type
    /// without a branch, gives null. The NUM and RND parsers throw on bad text, while the group,
    /// team and camp parsers here log and return null.
    /// </summary>
    static public _AWCGBasicTeamVariableObj readVariable(EWCGTeamVariableType _variableType, string _infoStr)
    {
        if (_variableType == EWCGTeamVariableType.NUM)
        {
            return WCGTeamVariableNum.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.TEAM_PRO)
        {
            return WCGTeamVariableTeamPro.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.TEAM_VALUE)
        {
            return WCGTeamVariableTeamValue.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.RND)
        {
            return WCGTeamVariableRnd.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.SPE_GROUP_PRO)
        {
            return WCGTeamVariableSpecialGroupPro.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.SPE_GROUP_VALUE)
        {
            return WCGTeamVariableSpecialGroupValue.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.SPE_GROUP_RES)
        {
            return WCGTeamVariableTeamRes.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.CAMP_PRO)
        {
            return WCGTeamVariableCampValue.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.CAMP_RES)
        {
            return WCGTeamVariableCampRes.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.ALL_TEAM_VALUE)
        {
            return WCGTeamVariableAllTeamValue.readVariable(_infoStr);
        }
        else if (_variableType == EWCGTeamVariableType.AVG_TEAM_VALUE)
        {
            return WCGTeamVariableAvgTeamValue.readVariable(_infoStr);
        }
        return null;
    }
}
