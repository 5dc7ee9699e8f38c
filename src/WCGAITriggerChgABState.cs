/*
 * Battle AI trigger of type CHG_AB_STATE. read turns a string such as "true:4" into State true and
 * GroupID 4.
 */
using UnityEngine;

/// <summary>
/// 战斗触发器 模型状态改变
/// </summary>
public class WCGAITriggerChgABState : _AWCGBasicAITrigger
{

    public bool State
    {
        get {
            return _m_bState;
        }
    }

	public int GroupID {
		get {
			return _m_lGroupID;
		}
	}

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.CHG_AB_STATE;
        }
    }

    public static WCGAITriggerChgABState read(string _infoStr) {
        WCGAITriggerChgABState _retObj = new WCGAITriggerChgABState();
		
		string[] infoGroup = _infoStr.Split(new char[]{':'},2);

        // bool.Parse accepts only true or false, in any letter case. Other text, a missing colon
        // or a non-integer group throws out of read uncaught.
        _retObj._m_bState = bool.Parse(infoGroup[0]);
        _retObj._m_lGroupID = int.Parse(infoGroup[1]);
        return _retObj;

    }

	private bool _m_bState;
    private int _m_lGroupID;

}
