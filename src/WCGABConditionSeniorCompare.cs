/*
 * Turns an AB condition string into two variable-group operands and a comparison result, read from
 * left to right. readCond asks readVarGroupObjInBracket for each operand in turn. That method
 * takes either a bracketed span, located by readVarInBracket through nested-bracket counting, or
 * the text up to the first colon. It hands the unparsed remainder back through its out parameter.
 * Whatever is left after both operands must parse case-insensitively as an EWCGCompareResult. Any
 * exception during this chain is logged, and readCond returns null.
 */
using System;
using UnityEngine;

public class WCGABConditionSeniorCompare : _AWCGBasicABCondition
{
    private WCGABVariableGroupObj _m_eCompareDealer;
    private WCGABVariableGroupObj _m_eCompareTargetDealer;
    private EWCGCompareResult _m_eCompareResult;

    public WCGABConditionSeniorCompare()
    {

    }

    public WCGABVariableGroupObj CompareDealer
    {
        get { return _m_eCompareDealer; }
    }

    public WCGABVariableGroupObj CompareTargetDealer
    {
        get { return _m_eCompareTargetDealer; }
    }

    public EWCGCompareResult CompareResult
    {
        get { return _m_eCompareResult; }
    }

    public override EWCGABConditionType conditionType
    {
        get { return EWCGABConditionType.AB_S_COMP; }
    }

    public static WCGABConditionSeniorCompare readCond(string _str)
    {
        WCGABConditionSeniorCompare cond = new WCGABConditionSeniorCompare();
        try
        {
            // The order of these calls matters. Each call overwrites _str with the text after the
            // operand it consumed, so the second call starts where the first one stopped.
            cond._m_eCompareDealer = readVarGroupObjInBracket(_str, out _str);
            cond._m_eCompareTargetDealer = readVarGroupObjInBracket(_str, out _str);
            cond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), _str, true);
            return cond;
        }
        catch (Exception)
        {
            // By this point _str may already have been cut down, so the logged text is the
            // unparsed remainder rather than the full input.
            Debug.LogError("AB条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
            return null;
        }
    }

    private static WCGABVariableGroupObj readVarGroupObjInBracket(string _str, out string _subStr)
    {
        string str = null;
        // A bracketed operand may contain colons of its own. A plain operand ends at the first
        // colon. An empty string throws here on _str[0], and readCond catches it.
        if (_str[0] == WCGABConditionGroupObj._g_bracket_b)
        {
            str = readVarInBracket(_str, out _subStr);
        }
        else
        {
            // With no colon, IndexOf returns -1 and Substring(0, -1) throws, so the last operand
            // always needs a separator after it.
            int index = _str.IndexOf(':');
            str = _str.Substring(0, index);
            _subStr = _str.Substring(index + 1);
        }

        return WCGABVariableGroupObj.readVariableGroup(str, "AB高级公式错误： ");
    }

    private static string readVarInBracket(string _str, out string _subStr)
    {
        if (_str[0] != WCGABConditionGroupObj._g_bracket_b)
        {
            throw new Exception("readVarInBracket: _str is excepted begin with bracket.");
        }

        // left tracks the nesting depth. It reaches 0 at the closing bracket that matches the
        // opening one at position 0. Example with b/e as the bracket characters, input "bxbyee:z":
        // depth goes 1,1,2,2,1,0, so index = 5.
        int left = 0;
        int index = 0;
        for (int i = 0; i < _str.Length; i++)
        {
            if (_str[i] == WCGABConditionGroupObj._g_bracket_b)
            {
                ++left;
            }
            if (_str[i] == WCGABConditionGroupObj._g_bracket_e)
            {
                --left;
            }

            if (left == 0)
            {
                index = i;
                break;
            }
        }

        // Because position 0 opens a bracket, the loop cannot stop at i = 0. If index is still 0,
        // the depth never returned to zero, meaning the brackets are unbalanced.
        if (index == 0)
        {
            throw new Exception("readVarInBracket: _str is excepted to be indexed of bracket.");
        }

        // Continuing the example "bxbyee:z" with index 5: ret is Substring(1, 4) = "xbye", which
        // drops only the outer pair.
        string ret = _str.Substring(1, index - 1);
        // index + 2 skips the closing bracket and one separator character, giving "z" in the
        // example. A closing bracket at the very end makes this Substring throw.
        _subStr = _str.Substring(index + 2);
        return ret;
    }
}
