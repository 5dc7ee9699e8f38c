/*
 * Holds a SHOW_TXT_NOTICE trigger with up to five strings taken by position from colon-separated
 * text: ally, friend and enemy texts, then two arguments.
 */
using System;
using UnityEngine;

public class WCGAITriggerShowTxtNotice : _AWCGBasicAITrigger
{
	private string _m_sAllyTxt;
	private string _m_sFriendTxt;
	private string _m_sEnemyTxt;

	private string _m_lArg1;
	private string _m_lArg2;

	public WCGAITriggerShowTxtNotice()
    {}

    public string allyTxt{
        get{
            return _m_sAllyTxt;
        }
    }

    public string firendTxt{
        get{
            return _m_sFriendTxt;
        }
    }

    public string enemyTxt{
        get{
            return _m_sEnemyTxt;
        }
    }

    public string arg1{
        get{
            return _m_lArg1;
        }
    }

    public string arg2{
        get{
            return _m_lArg2;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.SHOW_TXT_NOTICE;
        }
    }

    public static WCGAITriggerShowTxtNotice read(string _infoStr)
    {
        WCGAITriggerShowTxtNotice _tempResult = new WCGAITriggerShowTxtNotice();

        string[] _tempArray = _infoStr.Split(new char[]{':'});

        // The first part always exists because Split returns at least one element, so an empty
        // input gives an empty ally text.
        _tempResult._m_sAllyTxt = _tempArray[0];

        // Missing later parts leave their fields null, and parts past the fifth are dropped. For
        // example, "a:b" sets allyTxt to "a" and firendTxt to "b", leaving enemyTxt, arg1 and arg2
        // null.
        if (_tempArray.Length > 1) {
            _tempResult._m_sFriendTxt = _tempArray[1];
        }

        if (_tempArray.Length > 2) {
            _tempResult._m_sEnemyTxt = _tempArray[2];
        }
        if (_tempArray.Length > 3) {
            _tempResult._m_lArg1 = _tempArray[3];
        }
        if (_tempArray.Length > 4) {
            _tempResult._m_lArg2 = _tempArray[4];
        }

        return _tempResult;
    }
}
