/*
 * Holds a player variable as a serializable type plus raw info string, and builds the parsed
 * _AWCGBasicPlayerVariableObj from them only on first access. The static readers turn text of the
 * form type@info into these objects, either singly or as a '*'-separated list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//单元变量对象
[Serializable]
public class WCGPlayerVariableObj
{
    public EWCGPlayerVariableType variableType;     //变量含义
    public string infoStr;
    
    [NonSerialized]
    private bool _m_bInit = false;      //是否初始化过
    [NonSerialized]
    private _AWCGBasicPlayerVariableObj _m_cVariableInfo;

    public _AWCGBasicPlayerVariableObj variableInfo
    {
        get
        {
            // Marked done before parsing, so a failed parse is not retried and later reads return
            // null. infoStr is emptied afterwards, so the raw text is gone after the first read.
            if (!_m_bInit)
            {
                _m_bInit = true;
                _m_cVariableInfo = _AWCGBasicPlayerVariableObj.readVariable(variableType, infoStr);
                if (_m_cVariableInfo == null)
                {
                    Debug.LogError("计算公式数据读取失败:" + variableType + ":" + infoStr);
                }
                infoStr = string.Empty;
            }
            return _m_cVariableInfo;
        }       
    }
    
    //-----------------------------
    public static WCGPlayerVariableObj readVariable(string _str)
    {
        // For example, "Name@x@y" gives type Name and info "x@y", because only the first '@'
        // splits. A missing '@' or one at index 0 returns null, and Enum.Parse ignores case but
        // throws on an unknown type name.
        int _idx = _str.IndexOf('@');

        if (0 >= _idx)
        {
            return null;
        }

        String post = _str.Substring(0, _idx);
        EWCGPlayerVariableType _enumType = (EWCGPlayerVariableType)System.Enum.Parse(typeof(EWCGPlayerVariableType), post, true);

        string _infoStr = _str.Substring(_idx + 1);

        if (_enumType == EWCGPlayerVariableType.NONE)
        {
            return null;
        }


        return new WCGPlayerVariableObj { variableType = _enumType, infoStr = _infoStr };
    }

    /// <summary>
    /// Splits on '*' and parses each piece like readVariable. A single invalid piece makes the
    /// whole result null, and an empty string also gives null.
    /// </summary>
    public static List<WCGPlayerVariableObj> readVariablList(string _str)
    {

        List<WCGPlayerVariableObj> _recList = new List<WCGPlayerVariableObj>();

        string[] _arr = _str.Split('*');
        for (int i = 0; i < _arr.Length; ++i)
        {
            string _var = _arr[i];

            int _idx = _var.IndexOf('@');

            if (0 >= _idx)
            {
                return null;
            }

            String post = _var.Substring(0, _idx);
            EWCGPlayerVariableType _enumType = (EWCGPlayerVariableType)System.Enum.Parse(typeof(EWCGPlayerVariableType), post, true);

            string _infoStr = _var.Substring(_idx + 1);

            if (_enumType == EWCGPlayerVariableType.NONE)
            {
                return null;
            }

            WCGPlayerVariableObj _vObj = new WCGPlayerVariableObj();
            _vObj.variableType = _enumType;
            _vObj.infoStr = _infoStr;

            _recList.Add(_vObj);
        }

        return _recList;
    }
}
