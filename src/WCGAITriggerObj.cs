/*
 * Serializable pair of a trigger type and its raw info string, turned into a typed trigger lazily
 * on the first access to triggerInfo. readTriggerList builds these pairs from a
 * semicolon-separated list of type:info entries but does not parse the info part.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class WCGAITriggerObj
{
	public EWCGAITriggerType triggerType;
	public string infoStr;

	[NonSerialized] private bool _m_bInit = false;
    [NonSerialized] private _AWCGBasicAITrigger _m_cTriggerInfo = null;

    public WCGAITriggerObj()
    {}

    public _AWCGBasicAITrigger triggerInfo
    {
        get {
            // The flag is set before reading, so a failed read is not retried and later calls
            // return the cached null.
            if (!_m_bInit) {
                _m_bInit = true;
                _m_cTriggerInfo = _AWCGBasicAITrigger.readAITrigger(this.triggerType, this.infoStr);
                if (null == _m_cTriggerInfo) {
                    Debug.LogError("事件数据读取失败:" + this.triggerType + ":" + this.infoStr);
                }

                // The raw text is cleared after the first read, so infoStr is empty from then on
                // whether or not parsing succeeded.
                this.infoStr = string.Empty;
            }

            return _m_cTriggerInfo;
        }
    }


    public static List <WCGAITriggerObj> readTriggerList(string _str)
    {
        List <WCGAITriggerObj> _tempResultList = new List <WCGAITriggerObj> ();

        string [] _tempArr = _str.Split(';');
        for (int i=0;i<_tempArr.Length;i++) {
            // An entry with no colon, or one that starts with a colon, makes the whole result
            // null. A trailing ';' produces an empty entry and has the same effect.
            int _tempSepIndex = _tempArr [i].IndexOf(':');
            if (_tempSepIndex <= 0) {
                return null;
            }

            string _tempTypeStr = _tempArr[i].Substring(0, _tempSepIndex);
            // The parse ignores case and is not caught, so an unknown type name throws instead of
            // returning null. For example, "print:hi:there" gives type PRINT and infoStr
            // "hi:there", because only the first colon splits.
            EWCGAITriggerType _tempTriggerType = (EWCGAITriggerType) Enum.Parse(typeof(EWCGAITriggerType), _tempTypeStr, true);
            string _tempInfoStr = _tempArr[i].Substring(_tempSepIndex+1);

            if (_tempTriggerType == EWCGAITriggerType.NONE) {
                return null;
            }

            WCGAITriggerObj _tempTriggerObj = new WCGAITriggerObj();
            _tempTriggerObj.triggerType = _tempTriggerType;
            _tempTriggerObj.infoStr = _tempInfoStr;

            _tempResultList.Add(_tempTriggerObj);
        }

        return _tempResultList;
    }
}
