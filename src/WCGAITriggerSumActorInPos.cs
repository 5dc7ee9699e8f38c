/*
 * Holds a SUM_T_POS trigger that describes a unit to summon at fixed integer coordinates: group,
 * unit type, actor id, level, X and Z. It also has an optional initial state and optional X and Z
 * position formulas. read fills the fields in order from colon-separated text and returns null,
 * after logging, on too few parts or any parse error.
 */
using System;
using UnityEngine;

public class WCGAITriggerSumActorInPos : _AWCGBasicAITrigger
{
	private int _m_iGroupId;
    private EWCGUnitType _m_eUnitType;
	private long _m_lActorID;
	private int _m_iLevel;
	private int _m_sPosX;
	private int _m_sPosZ;
	private EWCGActorOpState _m_eInitState;
    private WCGVariableGroupObj _m_sPosXV;
    private WCGVariableGroupObj _m_sPosZV;

	public WCGAITriggerSumActorInPos()
    {}

    public int GroupId{
        get{
            return _m_iGroupId;
        }
    }

    public EWCGUnitType UnitType{
        get{
            return _m_eUnitType;
        }
    }

    public long ActorID{
        get{
            return _m_lActorID;
        }
    }

    public int Level{
        get{
            return _m_iLevel;
        }
    }

    public int PosX{
        get{
            return _m_sPosX;
        }
    }

    public int PosZ{
        get{
            return _m_sPosZ;
        }
    }

    public EWCGActorOpState initState{
        get{
            return _m_eInitState;
        }
    }

    public WCGVariableGroupObj PosXV{
        get{
            return _m_sPosXV;
        }
    }

    public WCGVariableGroupObj PosZV{
        get{
            return _m_sPosZV;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.SUM_T_POS;
        }
    }

    public static WCGAITriggerSumActorInPos read(string _infoStr)
    {
        WCGAITriggerSumActorInPos _tempResult = new WCGAITriggerSumActorInPos();

        string[] _tempInfoList = _infoStr.Split(':');
        // Six parts are required, in the order group:type:actor:level:x:z. The integer coordinates
        // are always present, while the PosXV and PosZV formulas are optional extras.
        if (_tempInfoList.Length < 6) {
            Debug.LogError("AI 触发效果配置错误 - SumActorInPos example: enum:type:actorId:level:pos_x:pos_z Error Str: " + _infoStr);
            return null;
        }

        try{
            _tempResult._m_iGroupId = int.Parse(_tempInfoList[0]);
            _tempResult._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), _tempInfoList[1], true);
            _tempResult._m_lActorID = long.Parse(_tempInfoList[2]);
            _tempResult._m_iLevel = int.Parse(_tempInfoList[3]);
            _tempResult._m_sPosX = int.Parse(_tempInfoList[4]);
            _tempResult._m_sPosZ = int.Parse(_tempInfoList[5]);
            // The optional parts are positional: a formula in the eighth part needs an init state
            // in the seventh part first. Absent ones leave initState at its default value, and
            // PosXV and PosZV null.
            if (_tempInfoList.Length > 6) {
                _tempResult._m_eInitState = (EWCGActorOpState)Enum.Parse(typeof(EWCGActorOpState), _tempInfoList[6], true);
            }
            if (_tempInfoList.Length > 7) {
                _tempResult._m_sPosXV = WCGVariableGroupObj.readVariableGroup(_tempInfoList[7], "summon 坐标X高级公式错误： ");
            }
            if (_tempInfoList.Length > 8) {
                _tempResult._m_sPosZV = WCGVariableGroupObj.readVariableGroup(_tempInfoList[8], "summon 坐标Z高级公式错误： ");
            }
            return _tempResult;
        } catch (Exception e){
            // Every step sits inside the try, so an unknown unit type or state name is logged and
            // returns null just like a bad number.
            Debug.LogError("AI 触发效果配置错误 - SumActorInPos example: enum:type:actorId:level:pos_x:pos_z Error Str: " + _infoStr);
            return null;
        }
    }
}
