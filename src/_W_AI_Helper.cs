/*
 * Turns formula text from configuration into objects. WCGABVariableObj holds one 'TYPE@data' item
 * and, on first use, turns it into a typed variable through _AWCGBasicABVariableObj.readVariable,
 * which hands the data to the subclass for NUM, RND, AB_VALUE, POS_CS_C or TS_COST.
 * WCGABVariableGroupObj parses a whole formula with brackets and the operators +, -, * and | into
 * a tree of groups. The leaves of that tree are WCGABVariableObj items, and each node carries the
 * operator that came before it. WCGABVariablePosCSCount feeds its bracketed coordinate parts back
 * into the group parser, so these types call each other recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

//AI 变量相关
[Serializable]
public class WCGABVariableObj
{
    public EWCGABVariableType variableType;
    /// <summary>
    /// Raw data after the '@'. It is emptied after the first read of variableInfo, so it cannot be
    /// parsed again.
    /// </summary>
    public string             infoStr;

    /// <summary>
    /// Not serialized, so each deserialized object starts unparsed and parses its own infoStr on
    /// first access.
    /// </summary>
    [NonSerialized] bool                    _m_bInit = false;
    [NonSerialized] _AWCGBasicABVariableObj _m_cVariableInfo;

    /// <summary>
    /// Parses lazily on first access and caches the result. Fill in variableType and infoStr before
    /// reading this, because the text is cleared afterwards.
    /// </summary>
    public _AWCGBasicABVariableObj variableInfo
    {
        get
        {
            if (false == _m_bInit)
            {
                // Set before parsing, so a failed parse is logged once and its null result is kept
                // instead of retried.
                _m_bInit       = true;
                _m_cVariableInfo = _AWCGBasicABVariableObj.readVariable(this.variableType, this.infoStr);
                if (null == _m_cVariableInfo)
                    Debug.LogError("计算公式数据读取失败:" + this.variableType + ":" + this.infoStr);
                this.infoStr = string.Empty;
            }

            return _m_cVariableInfo;
        }
    }

    public WCGABVariableObj()
    { }

    //解析变量字符串
    /*

        语法说明:
        单项参数配置
            参数类型@参数信息

        */
    static public WCGABVariableObj readVariable(string _str)
    {
        // Only the first '@' splits, so the data may hold more '@' signs: 'POS_CS_C@(a)@(b)@3@x'
        // gives type POS_CS_C and data '(a)@(b)@3@x'. An index of -1 (no '@') or 0 (empty type)
        // returns null.
        int _splitIdx = _str.IndexOf('@');

        if (0 >= _splitIdx)
            return null;

        string _typeStr = _str.Substring(0, _splitIdx);
        // Case-insensitive. An unknown name makes Enum.Parse throw rather than return null.
        var    _type    = (EWCGABVariableType)Enum.Parse(typeof(EWCGABVariableType), _typeStr, true);

        string _dataStr = _str.Substring(_splitIdx + 1);

        if (EWCGABVariableType.NONE == _type)
            return null;

        return new WCGABVariableObj()
               {
                   variableType = _type,
                   infoStr      = _dataStr
               };
    }

    //解析多项变量
    /*
            语法说明:
            参数类型@参数信息1*参数类型@参数信息2*... 以上配置的结果均为放入列表
        */
    static public List<WCGABVariableObj> readVariablList(string _str)
    {
        // Items are separated by '*' and each is read as in readVariable. One bad item makes the
        // whole call return null and drops the items already read. An empty string yields one
        // empty item and so also returns null.
        var _tList = new List<WCGABVariableObj>();
        foreach (var _singleConditionStr in _str.Split('*'))
        {
            int _splitIdx = _singleConditionStr.IndexOf('@');

            if (0 >= _splitIdx)
                return null;

            string _typeStr = _singleConditionStr.Substring(0, _splitIdx);
            var    _type    = (EWCGABVariableType)Enum.Parse(typeof(EWCGABVariableType), _typeStr, true);

            string _dataStr = _singleConditionStr.Substring(_splitIdx + 1);

            if (EWCGABVariableType.NONE == _type)
                return null;

            _tList.Add(new WCGABVariableObj()
                       {
                           variableType = _type,
                           infoStr      = _dataStr
                       });
        }

        return _tList;
    }
}

//高级变量组
[Serializable]
public class WCGABVariableGroupObj
{
    /// <summary>
    /// Set on leaf nodes only. Nodes made for bracketed parts keep it null and hold their items in
    /// childGroupList.
    /// </summary>
    public WCGABVariableObj           variableObj;
    public List<WCGABVariableGroupObj> childGroupList; //计算过程中使用
    /// <summary>
    /// Operator that stood before this node among its siblings: + is ADD, - is SUB, * is MUL and |
    /// is DIV. The first item of a group keeps NONE.
    /// </summary>
    public EWCGABVariableCalType            calType;      //组中的各项使用关系计算

    /// <summary>
    /// Leaves start with an empty child list rather than null, so hasVariable and the parser can
    /// use it directly.
    /// </summary>
    protected WCGABVariableGroupObj()
    {
        this.variableObj   = null;
        this.childGroupList = new List<WCGABVariableGroupObj>();
    }

    /// <summary>
    /// True for a leaf whose variable type is not NONE, or for any node with at least one child.
    /// </summary>
    public bool hasVariable()
    {
        return (null != this.variableObj && EWCGABVariableType.NONE != this.variableObj.variableType) ||
               (null != this.childGroupList && 0 < this.childGroupList.Count);
    }

    //================================================================ 
    //递归解析变量组 - 语法说明
    /*
        高级公式包含|+-| ()  四种基本语法
        (A+B-C*D)|(A+B)|B|(B-A)|(C*-A)
       |+-| () 语法说明 
       ()
          必须是左右匹配的公式, 一旦配置了(  , 必须有)与之对应, 否则出错
          一个配置为一组, 组1与组2之间以+、-、*、|运算符连接
          每组中除了参数, 还可以包括多个以+、-、*、|运算符连接的子组
          每组中的配置, 均通过语法内的运算符进行连接
    */
    public static WCGABVariableGroupObj readVariableGroup(string _str, string _errHeader)
    {
        // Top-level entry: parsing starts at index 0 at depth 1, and the header is logged before
        // each parse error.
        return readVariableGroup(_str, 0, 1, _errHeader);
    }

    public static char _g_bracket_b      = '(';
    public static char _g_bracket_e      = ')';
    /// <summary>
    /// Every character that ends a variable inside a formula. _g_arrContainArr narrows the scan to
    /// brackets when matching pairs.
    /// </summary>
    static        char[] _g_arrTotalSplitArr = new char[] {_g_bracket_b, _g_bracket_e, '+', '-', '*', '|'};
    static        char[] _g_arrContainArr    = new char[] {_g_bracket_b, _g_bracket_e};

    /// <summary>
    /// Scans left to right for the next bracket or operator. A bracket at the current position
    /// starts a subgroup that is parsed recursively. An operator is held in _interim and given to
    /// the next item. Text before a splitter is one variable, and text after the last splitter is
    /// the final one. Example 'NUM@2+RND@5': '+' at index 5 makes 'NUM@2' a child with NONE, ADD is
    /// then held, and the tail 'RND@5' becomes a second child with ADD.
    /// </summary>
    public static WCGABVariableGroupObj readVariableGroup(string _str, int _startIdx, int _depth, string _err)
    {
        // Deep nesting is only reported; parsing still goes on.
        if (_depth > 5)
        {
            Debug.LogError(_err);
            Debug.LogError(" Notice!!! Single Variable depth more than 5!!! conditionStr: " + _str + " depth: " +
                           _depth);
        }

        // This also covers empty brackets '()': the recursive call gets an empty string, returns
        // null, and nothing is added.
        if (string.IsNullOrEmpty(_str))
            return null;

        var _group   = new WCGABVariableGroupObj(); //返回用组
        // Carries the pending operator and becomes the next leaf. A fresh one is made after each
        // leaf is added.
        var _interim = new WCGABVariableGroupObj(); //暂存变量和关系

        int _idxNow = _startIdx;
        
        int _lsSplitIdx;
        do
        {
            _lsSplitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, _idxNow);
            if (_lsSplitIdx == _idxNow) //紧靠这个标志, 不是变量
            {
                char _splitChar = _str[_lsSplitIdx];
                switch (_splitChar)
                {
                    case '(':
                    {
                        //如果是括号, 到读取到结束的括号位置
                        var _readStr1 = new StringBuilder();
                        // Returns the index of the matching ')', or -1 when the text ends
                        // unmatched. The inner text goes to _readStr1 without the outer pair.
                        _lsSplitIdx = _readStringToEnd(_str, _lsSplitIdx, _readStr1, _err);

                        //递归
                        var _g = readVariableGroup(_readStr1.ToString(), 0, _depth + 1, _err);
                        if (null != _g)
                        {
                            // The subgroup takes the pending operator, which is then cleared so it
                            // is not applied twice. If the recursion gave null, the operator stays
                            // pending for the next item.
                            _g.calType = _interim.calType;
                            _interim.calType = EWCGABVariableCalType.NONE;
                            _group.childGroupList.Add(_g);
                        }

                        if (-1 == _lsSplitIdx) //最后的结尾
                            return _group;
                    }
                        break;
                    // A stray ')' at this point is only logged and skipped; parsing resumes after
                    // it.
                    case ')': //读到了右边的括号, 说明符号不匹配
                        Debug.LogError(_err);
                        Debug.LogError("Read Single Variable Err: " + _str + " there is a ex ')' !");
                        break;
                    case '+':
                        // Two operators in a row are logged, and the later one replaces the
                        // earlier.
                        if (EWCGABVariableCalType.NONE != _interim.calType)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }

                        _interim.calType = EWCGABVariableCalType.ADD;
                        break;
                    case '-':
                        if (EWCGABVariableCalType.NONE != _interim.calType)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }

                        _interim.calType = EWCGABVariableCalType.SUB;
                        break;
                    case '*':
                        if (EWCGABVariableCalType.NONE != _interim.calType)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }

                        _interim.calType = EWCGABVariableCalType.MUL;
                        break;
                    case '|':
                        if (EWCGABVariableCalType.NONE != _interim.calType)
                        {
                            Debug.LogError(_err);
                            Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                        }

                        // '|' is stored as DIV.
                        _interim.calType = EWCGABVariableCalType.DIV;
                        break;
                }

                // Moves past the single splitter character. After a bracket group this is just
                // past its ')'.
                _idxNow = (1 + _lsSplitIdx);
            }
            else if (-1 != _lsSplitIdx) //发现了标记, 并且标记中间是变量
            {
                var _readStr2 = new StringBuilder(_str.Substring(_idxNow, _lsSplitIdx - _idxNow));
                char _splitChar = _str[_lsSplitIdx];
                // Brackets touching a variable belong to its data, not to a subgroup. This loop
                // copies bracketed parts and the text between them into _readStr2 until it reaches
                // an operator outside brackets or the end. For example,
                // 'POS_CS_C@(NUM@1)@(NUM@2)@3' is kept whole as one variable. Operators inside the
                // brackets are copied too, since _readStringToEnd only tracks brackets.
                while (-1 != _lsSplitIdx && !(_splitChar == '+' || _splitChar == '-' || _splitChar == '*' || _splitChar == '|'))
                {
                    switch (_splitChar)
                    {
                        case '(':
                            // _readStringToEnd leaves out the outer pair, so both brackets are
                            // added back here to keep the variable text intact.
                            _readStr2.Append('(');
                            _lsSplitIdx = _readStringToEnd(_str, _lsSplitIdx, _readStr2, _err);
                            _readStr2.Append(')');
                            if (-1 != _lsSplitIdx)
                            {
                                _idxNow   = (1 + _lsSplitIdx);
                                _lsSplitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, _idxNow);
                                if (-1 == _lsSplitIdx)
                                    _readStr2.Append(_str.Substring(_idxNow));
                                else
                                    _readStr2.Append(_str.Substring(_idxNow, _lsSplitIdx - _idxNow));
                            }
                            break;
                        case ')':
                            // A stray ')' is logged and left out of the variable text; the text
                            // after it is still appended.
                            Debug.LogError(_err + "Read variable Err: " + _str + " there is a ex ')' !");
                            _idxNow   = (1 + _lsSplitIdx);
                            _lsSplitIdx = _str.IndexOfAny(_g_arrTotalSplitArr, _idxNow);
                            if (-1 == _lsSplitIdx)
                                _readStr2.Append(_str.Substring(_idxNow));
                            else
                                _readStr2.Append(_str.Substring(_idxNow, _lsSplitIdx - _idxNow));
                            break;
                    }
                    if (-1 != _lsSplitIdx)
                    {
                        _splitChar = _str[_lsSplitIdx];
                    }
                }

                // The leaf takes any operator pending from before it, or NONE if it is first.
                _interim.variableObj = WCGABVariableObj.readVariable(_readStr2.ToString());
                _group.childGroupList.Add(_interim);
                _interim = new WCGABVariableGroupObj();

                // The operator that ended this variable is held for the next item.
                if (-1 != _lsSplitIdx)
                {
                    switch (_splitChar)
                    {
                        case '+':
                            if (EWCGABVariableCalType.NONE != _interim.calType)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            _interim.calType = EWCGABVariableCalType.ADD;
                            break;
                        case '-':
                            if (EWCGABVariableCalType.NONE != _interim.calType)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            _interim.calType = EWCGABVariableCalType.SUB;
                            break;
                        case '*':
                            if (EWCGABVariableCalType.NONE != _interim.calType)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            _interim.calType = EWCGABVariableCalType.MUL;
                            break;
                        case '|':
                            if (EWCGABVariableCalType.NONE != _interim.calType)
                            {
                                Debug.LogError(_err);
                                Debug.LogError("同一个对象前, 只能使用一个关系符号  '+' 或者 '-' 或者 '*' 或者 '|'");
                            }

                            _interim.calType = EWCGABVariableCalType.DIV;
                            break;
                    }
                }
                // If the operator was the last character, idxNow reaches the length and the loop
                // ends, so a trailing operator as in 'NUM@2+' is dropped. When no splitter was
                // found this gives 0, but the loop stops on -1 anyway.
                _idxNow = (1 + _lsSplitIdx);
            }
            else //最后一块
            {
                // Everything after the last splitter is the last variable, and it takes the
                // pending operator.
                var _readStr3 = new StringBuilder(_str.Substring(_idxNow));
                _interim.variableObj = WCGABVariableObj.readVariable(_readStr3.ToString());
                _group.childGroupList.Add(_interim);
                _interim = new WCGABVariableGroupObj();
            }
        } while (-1 != _lsSplitIdx && _idxNow < _str.Length);

        return _group;
    }

    /// <summary>
    /// Called with _startIndex on an open bracket. It counts only brackets: each '(' raises the
    /// level and each ')' lowers it. The text between them is copied along with the previous
    /// bracket character, so the outer pair is left out. Example: '(a(b)c)' from 0 copies 'a(b)c'
    /// and returns 6, the index of the matching ')'. With no match, the rest of the string is
    /// copied and -1 is returned.
    /// </summary>
    protected static int _readStringToEnd(string _str, int _startIndex, StringBuilder _recBuilder, string _err)
    {
        int _braOpenLevel = 1;

        int _idx       = _startIndex;
        char    _splitChar = '\0';
        do
        {
            _startIndex = (1 + _idx);

            _idx = _str.IndexOfAny(_g_arrContainArr, _startIndex);
            if (-1 == _idx)
            {
                Debug.LogError(_err);
                Debug.LogError("Read Single Variable Err: " + _str + " there is no ')' to be fixed!");
                _recBuilder.Append(_str, _startIndex, _str.Length - _startIndex);
                return -1;
            }

            // The bracket found on the previous pass is written only now, so the first '(' and the
            // final ')' never reach the builder.
            if (_splitChar != '\0')
            {
                _recBuilder.Append(_splitChar);
            }
            _recBuilder.Append(_str.Substring(_startIndex, _idx - _startIndex));

            _splitChar = _str[_idx];
            if (_splitChar == ')')
            {
                _braOpenLevel--;
            }
            else
            {
                _braOpenLevel++;
            }
        } while (_braOpenLevel > 0);

        return _idx;
    }
}

//高级变量配置 - 基础类型变量类
public abstract class _AWCGBasicABVariableObj
{
    public abstract EWCGABVariableType variableType { get; }

    protected _AWCGBasicABVariableObj()
    { }

    /// <summary>
    /// Hands the data text to the subclass for the type. NONE and any type without a case give
    /// null.
    /// </summary>
    static public _AWCGBasicABVariableObj readVariable(EWCGABVariableType _variableType, string _infoStr)
    {
        switch (_variableType)
        {
            case EWCGABVariableType.NONE:
                break;
            case EWCGABVariableType.NUM:
                return WCGABVariableNum.readVariable(_infoStr);
            case EWCGABVariableType.RND:
                return WCGABVariableRnd.readVariable(_infoStr);
            case EWCGABVariableType.AB_VALUE:
                return WCGABVariableABValue.readVariable(_infoStr);
            case EWCGABVariableType.POS_CS_C:
                return WCGABVariablePosCSCount.readVariable(_infoStr);
            case EWCGABVariableType.TS_COST:
                return WCGABVariableTeamSkillCost.readVariable(_infoStr);
            default:
                return null;
        }

        return null;
    }
}

//高级变量配置 - NUM NUM:整数
public class WCGABVariableNum : _AWCGBasicABVariableObj
{
    float _m_value;

    public float Value => _m_value;

    public override EWCGABVariableType variableType
    {
        get { return EWCGABVariableType.NUM; }
    }

    protected WCGABVariableNum()
    {
        _m_value = 0;
    }

    /// <summary>
    /// Parsed as float with the invariant culture, so fractions are accepted. Bad text throws instead
    /// of returning null.
    /// </summary>
    static public WCGABVariableNum readVariable(string _str)
    {
        return new WCGABVariableNum()
               {
                   _m_value = float.Parse(_str, System.Globalization.CultureInfo.InvariantCulture)
               };
    }
}

//高级变量配置 - RND RND:随机数
public class WCGABVariableRnd : _AWCGBasicABVariableObj
{
    public int maxValue => _m_iMaxValue;

    int _m_iMaxValue;

    public override EWCGABVariableType variableType
    {
        get { return EWCGABVariableType.RND; }
    }

    protected WCGABVariableRnd()
    {
        _m_iMaxValue = 0;
    }

    /// <summary>
    /// Uses int.Parse with the current culture. Bad text throws out of here, unlike AB_VALUE below,
    /// which logs and returns null.
    /// </summary>
    static public WCGABVariableRnd readVariable(string _str)
    {
        return new WCGABVariableRnd()
               {
                   _m_iMaxValue = int.Parse(_str)
               };
    }
}

//高级变量配置 - AB_VALUE AB_VALUE:index
public class WCGABVariableABValue : _AWCGBasicABVariableObj
{
    public int index => _m_iIndex;

    int _m_iIndex;

    public override EWCGABVariableType variableType
    {
        get { return EWCGABVariableType.AB_VALUE; }
    }

    protected WCGABVariableABValue()
    {
        _m_iIndex = 0;
    }

    static public WCGABVariableABValue readVariable(string _str)
    {
        var _r = new WCGABVariableABValue();
        try
        {
            // On text that is not an integer, the error is logged and null is returned, which
            // WCGABVariableObj.variableInfo then reports as a failed read.
            _r._m_iIndex = int.Parse(_str);
            return _r;
        }
        catch (Exception)
        {
            Debug.LogError("AB高级公式配置错误 - AB_VALUE example: enum:index Error Str: " + _str);
            return null;
        }
    }
}

//高级变量配置 - POS_CS_C POS_CS_C:(x)@(z)@距离@关系@条件
public class WCGABVariablePosCSCount : _AWCGBasicABVariableObj
{
    public WCGABVariableGroupObj PosX => _m_posX;

    public WCGABVariableGroupObj PosZ => _m_posZ;

    public int Distance => _m_distance;

    /// <summary>
    /// Holds a bit mask, not the enum value: relation value n is stored as 1 &lt;&lt; n.
    /// </summary>
    public int RelationType => _m_relationType;

    public WCGSingleConditionGroupObj Condition => _m_singleCondition;
    
    WCGABVariableGroupObj         _m_posX;
    WCGABVariableGroupObj         _m_posZ;
    int                      _m_distance;
    int                      _m_relationType;
    WCGSingleConditionGroupObj _m_singleCondition;

    public override EWCGABVariableType variableType
    {
        get { return EWCGABVariableType.POS_CS_C; }
    }

    public WCGABVariablePosCSCount()
    {
    }

    static public WCGABVariablePosCSCount readVariable(string _str)
    {
        var _r = new WCGABVariablePosCSCount();

        try
        {
            var    _errStr = "WCGABVariablePosCSCount readVariable error.";
            string _inBracketStr1;
            // _str is replaced by the text after the bracket and its following separator.
            _inBracketStr1 = readVarInBracket(_str, out _str);
            _r._m_posX = WCGABVariableGroupObj.readVariableGroup(_inBracketStr1, _errStr);

            string _inBracketStr2;
            _inBracketStr2 = readVarInBracket(_str, out _str);
            _r._m_posZ     = WCGABVariableGroupObj.readVariableGroup(_inBracketStr2, _errStr);

            int _commaIndex;

            _commaIndex = _str.IndexOf('@');
            _r._m_distance  = int.Parse(_str.Substring(0, _commaIndex));
            _str = _str.Substring(_commaIndex + 1);

            _commaIndex = _str.IndexOf('@');
            // Case-sensitive, unlike the type names read by WCGABVariableObj. A name with no '@'
            // after it makes IndexOf give -1, and Substring then throws.
            var _leftRelationType = (EWCGRelationType)Enum.Parse(typeof(EWCGRelationType), _str.Substring(0, _commaIndex));
            // Example: a relation whose enum value is 2 is stored as 4.
            _r._m_relationType = 1 << (int)_leftRelationType;
            _str  = _str.Substring(_commaIndex + 1);

            _r._m_singleCondition = WCGSingleConditionGroupObj.readConditionGroupList(_str, _errStr);

            return _r;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            throw;
        }
    }

    static string readVarInBracket(string _str, out string _subStr)
    {
        if (_str[0] != WCGABConditionGroupObj._g_bracket_b)
            throw new Exception("readVarInBracket: _str is excepted begin with bracket.");
        int _bracketDepth = 0;
        int _endBracketIndex = 0;
        for (int i = 0; i < _str.Length; i++)
        {
            if (_str[i] == WCGABConditionGroupObj._g_bracket_b)
                _bracketDepth += 1;
            if (_str[i] == WCGABConditionGroupObj._g_bracket_e)
                _bracketDepth -= 1;
            if (_bracketDepth == 0)
            {
                _endBracketIndex = i;
                break;
            }
        }

        if (_endBracketIndex == 0)
            throw new Exception("readVarInBracket: _str is excepted to be indexed of bracket.");

        var _lhs = _str.Substring(1, _endBracketIndex - 1);
        _subStr = _str.Substring(_endBracketIndex + 2);
        return _lhs;
    }
}

//高级变量配置 - TS_COST TS_COST:队伍技能ID@资源类型
public class WCGABVariableTeamSkillCost : _AWCGBasicABVariableObj
{
    public EWCGResouceType ResouceType => _m_resourceType;

    public long TeamSkillID => _m_teamSkill;

    EWCGResouceType _m_resourceType;
    long            _m_teamSkill;

    public override EWCGABVariableType variableType
    {
        get { return EWCGABVariableType.TS_COST; }
    }

    public WCGABVariableTeamSkillCost()
    {
    }

    /// <summary>
    /// Expects 'teamSkillId@resourceType', and the resource name is case-sensitive. Any parse
    /// error, or a missing second part, is written to the console and rethrown.
    /// </summary>
    static public WCGABVariableTeamSkillCost readVariable(string _str)
    {
        var _r        = new WCGABVariableTeamSkillCost();
        try
        {
            var _splitStr = _str.Split('@');
            _r._m_teamSkill   = long.Parse(_splitStr[0]);
            _r._m_resourceType = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), _splitStr[1]);
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            throw;
        }

        return _r;
    }
}
