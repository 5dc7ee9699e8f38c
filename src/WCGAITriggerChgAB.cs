/*
 * Battle AI trigger of type CHG_AB. read parses a string such as "3:12" into ABId 3 and GroupID
 * 12, which are then exposed read-only.
 */
using UnityEngine;

/// <summary>
/// 战斗触发器 模型改变
/// </summary>
public class WCGAITriggerChgAB : _AWCGBasicAITrigger {

	public int ABId
	{
		get {
			return _m_iABId;
		}
	}

	public int GroupID
	{
		get {
			return _m_lGroupID;
		}
	}

    public override EWCGAITriggerType triggerType {
        get {
            return EWCGAITriggerType.CHG_AB;
        }
    }

	public WCGAITriggerChgAB() {
		
	}
	

    public static WCGAITriggerChgAB read(string _infoStr) {
        WCGAITriggerChgAB _retObj = new WCGAITriggerChgAB();
		
		// The split limit of 2 keeps any further colons in the second part, so "3:12:5" makes
		// int.Parse throw. A string without a colon also throws, and this method catches nothing.
		string[] infoGroup = _infoStr.Split(new char[]{':'},2);

        _retObj._m_iABId = int.Parse(infoGroup[0]);
        _retObj._m_lGroupID = int.Parse(infoGroup[1]);
        return _retObj;

    }

	private int _m_iABId;

	private int _m_lGroupID;
}
