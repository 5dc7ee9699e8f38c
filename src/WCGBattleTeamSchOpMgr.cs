/*
 * Keeps the player's own team's running scheduled operations (unit operations and hero revivals)
 * in one shared manager and tells the stage battle when each one starts and ends. addSchOp gives
 * an operation its manager and the next serial number, stores it and calls onAddOperation. Tick is
 * polled and asks each stored operation's checkEnd whether it has finished; finished ones are
 * reported through onRemoveOperation and dropped. init takes the team from the stage battle and
 * restarts numbering at 1, so it should run before operations are added.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGBattleTeamSchOpMgr
{
    private static WCGBattleTeamSchOpMgr _g_instance = new WCGBattleTeamSchOpMgr();

    public static WCGBattleTeamSchOpMgr instance { get { if (_g_instance == null) { _g_instance = new WCGBattleTeamSchOpMgr(); } return _g_instance; } }

    /// <summary>
    /// Next serial to hand out; after init the first added operation gets 1, the next 2, and so on.
    /// </summary>
    protected int _m_iOpSerializeMaker = 0; //保证每个操作有唯一序号

    private WCGBattleTeam _m_btBattleTeam = null;
    public WCGBattleTeam Team { get { return _m_btBattleTeam; } }

    private List<_AWCGTeamSchOpInfo> _m_lSchOpList = new List<_AWCGTeamSchOpInfo>();
    /// <summary>
    /// Scratch snapshot used only by Tick, so entries can be removed from _m_lSchOpList while it is
    /// being walked.
    /// </summary>
    private List<_AWCGTeamSchOpInfo> _m_lTempList = new List<_AWCGTeamSchOpInfo>();

    public void init()
    {
        _m_btBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;

        _m_iOpSerializeMaker = 1;
    }

    public int popNewOpSerialize()
    {
        // Post-increment returns the current value and then advances, e.g. maker 5 returns 5 and
        // leaves 6.
        return _m_iOpSerializeMaker++;
    }

    public void setOpSerializeMaker(int _newMaker)
    {
        // Later pops continue from _newMaker, e.g. 40 gives 40, 41, and so on.
        _m_iOpSerializeMaker = _newMaker;
    }

    public void Tick()
    {
        _AWCGTeamSchOpInfo _op = null;

        _m_lTempList.Clear();
        // Iterating the copy keeps the loop indices valid while finished entries are removed from
        // the real list.
        _m_lTempList.AddRange(_m_lSchOpList);
        for (int _iOp = 0; _iOp < _m_lTempList.Count; _iOp++)
        {
            _op = _m_lTempList[_iOp];

            if (_op.checkEnd())
            {
                // The stage is told before removal, so the operation is still in the list during
                // the callback.
                _AWCGGStageBattle.instance.onRemoveOperation(_op);
                _m_lSchOpList.Remove(_op);
            }
        }
    }

    public void addSchOp(_AWCGTeamSchOpInfo _op, long _timeline)
    {
        if (_op == null)
        {
            return;
        }

        // Runs before Add and onAddOperation so the operation already has its serial and OpMgr
        // when the stage sees it.
        _op._setOpMgr(this, _timeline);

        _m_lSchOpList.Add(_op);

        _AWCGGStageBattle.instance.onAddOperation(_op);
    }
}


/// <summary>
/// this class is abstract,just take the beginning for different throw operations
/// </summary>
public abstract class _AWCGTeamSchOpInfo
{
    protected WCGBattleTeamSchOpMgr _m_omOpMgr = null;
    protected int _m_iSerialize = 0; //one op has its own serialize

    public abstract float processRate { get; }
    public abstract WCGGSpriteIndex icon { get; }

    public abstract bool checkEnd();
    public abstract bool cancelOp();

    public WCGBattleTeamSchOpMgr OpMgr { get { return _m_omOpMgr; } }
    /// <summary>
    /// Only addSchOp calls this; it binds the operation to the manager and takes the next serial,
    /// so serials follow add order.
    /// </summary>
    protected internal void _setOpMgr(WCGBattleTeamSchOpMgr _opMgr, long _timeline)
    {
        _m_omOpMgr = _opMgr;
        _m_iSerialize = _m_omOpMgr.popNewOpSerialize();
    }

    public long Serialize { get { return _m_iSerialize; } }
}

public class Actor3DOpInfo : _AWCGTeamSchOpInfo
{
    private WCGActorLogic _m_sActor;
    private WCGActorOperation _m_sOperation;

    public Actor3DOpInfo(WCGActorLogic _actor, WCGActorOperation _operation)
    {
        _m_sActor = _actor;
        _m_sOperation = _operation;
    }

    public long Sid { get { return _m_sActor.Sid; } }
    public int OpId { get { return _m_sOperation.operationId; } }

    public override float processRate { get { return _m_sActor.OperationInfo.curOperationDealedRate; } }
    public override WCGGSpriteIndex icon { get { return _m_sActor.OperationInfo.icon; } }

    public override bool cancelOp()
    {
        WCGSingleton<WCGBattleInteract>.instance.CancelOperation(_m_sActor);
        return true;
    }

    public override bool checkEnd()
    {
        // Ends when the actor dies or starts a different operation object, compared by reference.
        return _m_sActor.IsDeath() || _m_sActor.OperationInfo.CurOperation != _m_sOperation;
    }
}

public class ReliveHeroOpInfo : _AWCGTeamSchOpInfo
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_sHeroInfo;

    public ReliveHeroOpInfo(WCGActorHeroMgr.WCGActorHeroInfo heroInfo)
    {
        _m_sHeroInfo = heroInfo;
    }

    public long HeroId { get { return _m_sHeroInfo.actorRef.id; } }

    public override float processRate { get { return _m_sHeroInfo.curProcess; } }
    public override WCGGSpriteIndex icon { get { return _m_sHeroInfo.actorRef.small_icon; } }

    public override bool cancelOp()
    {
        // Team is read through the owning manager, so this needs the operation to have gone
        // through addSchOp first.
        WCGSingleton<WCGBattleInteract>.instance.CancelReliveHero(_m_sHeroInfo, _m_omOpMgr.Team);
        return true;
    }

    public override bool checkEnd()
    {
        // Ends as soon as the hero leaves RELIVE_ING, whatever the new state is.
        return _m_sHeroInfo.heroState != EWCGHeroState.RELIVE_ING;
    }
}
