/*
 * Holds a SUM_T_POINT trigger that describes a unit to summon at a numbered point: group, unit
 * type, actor id, level and point id. It also has an optional initial state and optional X and Z
 * position formulas. read fills these in order from colon-separated text and returns either a
 * fully parsed object or null.
 */
using System;
using UnityEngine;

public class WCGAITriggerSumActorInPoint : _AWCGBasicAITrigger
{
	private int _m_iGroupId;
    private EWCGUnitType _m_eUnitType;
	private long _m_lActorID;
	private int _m_iLevel;
	private int _m_iPointId;
	private EWCGActorOpState _m_eInitState;
    private WCGVariableGroupObj _m_sPosX;
    private WCGVariableGroupObj _m_sPosZ;

	public WCGAITriggerSumActorInPoint()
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

    public int PointId{
        get{
            return _m_iPointId;
        }
    }

    public EWCGActorOpState initState{
        get{
            return _m_eInitState;
        }
    }

    public WCGVariableGroupObj PosX{
        get{
            return _m_sPosX;
        }
    }

    public WCGVariableGroupObj PosZ{
        get{
            return _m_sPosZ;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.SUM_T_POINT;
        }
    }

    public static WCGAITriggerSumActorInPoint read(string _infoStr)
    {
        WCGAITriggerSumActorInPoint _tempResult = new WCGAITriggerSumActorInPoint();

        string[] _tempInfoList = _infoStr.Split(':');
        // Five parts are required, in the order group:type:actor:level:point. The optional parts
        // are positional, so giving a PosX formula means an init state must come before it.
        if (_tempInfoList.Length < 5) {
            Debug.LogError("AI 触发效果配置错误 - SumActorInPoint example: enum:type:actorId:level:pos_index:pos_x:pos_z(:level_calc) Error Str: " + _infoStr);
            return null;
        }

        try{
            _tempResult._m_iGroupId = int.Parse(_tempInfoList[0]);
            _tempResult._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), _tempInfoList[1], true);
            _tempResult._m_lActorID = long.Parse(_tempInfoList[2]);
            _tempResult._m_iLevel = int.Parse(_tempInfoList[3]);
            _tempResult._m_iPointId = int.Parse(_tempInfoList[4]);

            // When absent, initState keeps the enum's default value, and PosX and PosZ stay null.
            // Parts past the eighth are ignored.
            if (_tempInfoList.Length > 5) {
                _tempResult._m_eInitState = (EWCGActorOpState)Enum.Parse(typeof(EWCGActorOpState), _tempInfoList[5], true);
            }

            if (_tempInfoList.Length > 6) {
                _tempResult._m_sPosX = WCGVariableGroupObj.readVariableGroup(_tempInfoList[6], "summon 坐标X高级公式错误： ");
            }

            if (_tempInfoList.Length > 7) {
                _tempResult._m_sPosZ = WCGVariableGroupObj.readVariableGroup(_tempInfoList[7], "summon 坐标Z高级公式错误： ");
            }

            return _tempResult;
        } catch (Exception e){
            // The catch covers every step, including enum names. A non-numeric level, for example,
            // throws after group, type and actor are already set, and that partly filled object is
            // discarded in favour of null.
            Debug.LogError("AI 触发效果配置错误 - SumActorInPoint example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _infoStr);
            return null;
        }
    }
}
