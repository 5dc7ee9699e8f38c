/// <summary>
/// Marks a recommended operation as MAGIC; confirming it does nothing here. The texture index and
/// actor type given to the constructor are not stored.
/// </summary>
public class MagicRecOpInfo : Actor3DRecOpInfo
{
    public MagicRecOpInfo(long _id, int _level, WCGActorOperation _operation, WCGBattleTeam _team, bool _checkCondition,
        WCGGTextureIndex _textureIndex, EWCGActorType _actorType) : base(_id, _level, _operation, _team, _checkCondition)
    {
    }

    public override EWCGOperationType OperationType
    {
        get { return EWCGOperationType.MAGIC; }
    }

    public override void comfirmOp()
    {
       
    }
}
