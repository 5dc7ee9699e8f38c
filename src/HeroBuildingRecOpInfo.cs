/// <summary>
/// Marks a recommended operation as HEROBUILDING. On confirm, it selects a building in the battle
/// bar: the evolve target's id when the actor level's evolve_actor id is nonzero, otherwise its own
/// actor ref id. It does nothing without an operation, and the texture index and actor type are not
/// stored.
/// </summary>
public class HeroBuildingRecOpInfo : Actor3DRecOpInfo
{
    public HeroBuildingRecOpInfo(long _id, int _level, WCGActorOperation _operation, WCGBattleTeam _team, bool _checkCondition,
        WCGGTextureIndex _textureIndex, EWCGActorType _actorType) : base(_id, _level, _operation, _team, _checkCondition)
    {
    }

    public override EWCGOperationType OperationType
    {
        get { return EWCGOperationType.HEROBUILDING; }
    }

    public override void comfirmOp() 
	{ 
		if (_m_sOperation == null) 
		{ 
			return; 
		} 
		var _lastEvolveTo = _m_alActorLevel.evolve_actor.Id; 
		if (_lastEvolveTo == 0) 
		{ 
			WCGGGUIWndBattleBar.instance.setSelectBuilding(_m_lActorRefID, OperationType); 
		} 
		else 
		{ 
			WCGGGUIWndBattleBar.instance.setSelectBuilding(_lastEvolveTo, OperationType); 
		} 
		return; 
	}

}
