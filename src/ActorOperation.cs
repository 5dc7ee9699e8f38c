/*
 * Turns player battle actions into request objects that share one life cycle. Send changes local
 * state and transmits a message built by WCGGSWriter_010_BattleOp. Fail or Success reverses the
 * resource, view or selection changes once the outcome is known, and Do queues the matching
 * command for the battle manager at a given logic time. Each class's public static AddCommand
 * builds its command from raw ids and hands it to the current stage's battle manager, dropping it
 * when no stage instance exists. Resource amounts taken or given in Send are put back on either
 * outcome, so they only stand while a request is pending.
 */
using UnityEngine;

/// <summary>
/// Places a hero at a map cell. Send shows a preview of the hero at the target before the request
/// goes out, and Fail or Success returns that preview to the actor cache.
/// </summary>
public class PutHeroPlayerOp : _AWCGPlayerOperation
{
    private WCGActorRefObj _m_sActor;
    private WCGActorLevel _m_sActorLevel;
    private DLMapPos _m_vPos;
    private WCGBattleTeam _m_sTeam;

    public PutHeroPlayerOp(WCGActorRefObj _actor, WCGActorLevel _actorLevel, DLMapPos _pos, WCGBattleTeam _team)
    {
        _m_sActor = _actor;
        _m_sActorLevel = _actorLevel;
        _m_vPos = _pos;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        // Position z is passed as AddCommand's _y, which becomes the second coordinate of a new
        // DLMapPos. Here the group id comes before the time, while ExchangeCardPlayerOp,
        // MiniMapRemarkPlayerOp and the surrender ops take the time first.
        PutHeroPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_sActor.id, _m_vPos.x, _m_vPos.z);
    }
    
    /// <summary>
    /// Preview view borrowed from actorCacheMgr in Send and held so that Fail or Success can push
    /// the same instance back.
    /// </summary>
    private WCGActorView _m_aView;

    public override void Send()
    {
        // popItem is given the actor and level, and Init is still called on the result so the view
        // shows exactly this actor and level before it is positioned.
        _m_aView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sActor, _m_sActorLevel);
        _m_aView.Init(_m_sActor, _m_sActorLevel);
        _m_aView.setPosition(_m_vPos);
        // The preview is drawn at half alpha until an outcome returns it to the cache.
        _m_aView.setAlpha(0.5f);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_012_PutHero(_m_lSerialize, _m_sActor.id, _m_vPos.x, _m_vPos.z));
    }

    public override void Fail()
    {
        // Both outcomes release the preview in the same way, so the borrowed view does not outlive
        // the request.
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public override void Success()
    {
        _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_aView);
    }

    public static void AddCommand(int _groupId, long _timeline, long _actorId, int _x, int _y)
    {
        // Without a running battle stage the command is dropped: nothing is queued and no error is
        // raised.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new PutHeroCommand(_timeline, _groupId, new DLMapPos(_x, _y), _actorId));
        }
    }
}

/// <summary>
/// Requests unlocking a hero. Send marks the hero info with this pending operation and removes
/// hero_unlock_cost from the team's operation resources, and both outcomes clear the mark and add
/// the cost back.
/// </summary>
public class UnlockHeroPlayerOp : _AWCGPlayerOperation
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGBattleTeam _m_sTeam;

    public UnlockHeroPlayerOp(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        UnlockHeroPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id);
    }

    public override void Send()
    {
        // The mark is set before the message goes out, so the hero info reflects the request while
        // it is pending. Fail and Success pass null to clear it.
        _m_hiHeroInfo.setTempOperation(this);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_020_UnlockHero(_m_lSerialize, _m_hiHeroInfo.actorRef.id));
        // The cost is re-read from actorLevel on every call rather than stored, unlike the skill
        // ops, which copy their cost in the constructor.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public override void Fail()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public override void Success()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new UnlockHeroCommand(_timeline, _groupId, _heroId));
        }
    }
}

/// <summary>
/// Inverse of UnlockHeroPlayerOp for withdrawing an unlock. Send adds hero_unlock_cost back and
/// both outcomes remove it again, so the refund only stands while the cancel is pending.
/// </summary>
public class CancelUnlockHeroPlayerOp : _AWCGPlayerOperation
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGBattleTeam _m_sTeam;

    public CancelUnlockHeroPlayerOp(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        CancelUnlockHeroPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id);
    }

    public override void Send()
    {
        _m_hiHeroInfo.setTempOperation(this);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_022_CancelUnlockHero(_m_lSerialize, _m_hiHeroInfo.actorRef.id));
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public override void Fail()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public override void Success()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_unlock_cost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new CancelUnlockHeroCommand(_timeline, _groupId, _heroId));
        }
    }
}

/// <summary>
/// Same pattern as UnlockHeroPlayerOp, but it charges hero_relive_cost and sends a relive request.
/// </summary>
public class ReliveHeroPlayerOp : _AWCGPlayerOperation
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGBattleTeam _m_sTeam;

    public ReliveHeroPlayerOp(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        ReliveHeroPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id);
    }

    public override void Send()
    {
        _m_hiHeroInfo.setTempOperation(this);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_021_ReliveHero(_m_lSerialize, _m_hiHeroInfo.actorRef.id));
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public override void Fail()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public override void Success()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new ReliveHeroCommand(_timeline, _groupId, _heroId));
        }
    }
}

/// <summary>
/// Inverse of ReliveHeroPlayerOp. Send adds hero_relive_cost, and Fail or Success removes it again.
/// </summary>
public class CancelReliveHeroPlayerOp : _AWCGPlayerOperation
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGBattleTeam _m_sTeam;

    public CancelReliveHeroPlayerOp(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_sTeam = _team;
    }

    public override void Do(long _logicTimeMS)
    {
        CancelReliveHeroPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id);
    }

    public override void Send()
    {
        _m_hiHeroInfo.setTempOperation(this);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_023_CancelReliveHero(_m_lSerialize, _m_hiHeroInfo.actorRef.id));
        _m_sTeam.ResourceMgr.AddOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public override void Fail()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public override void Success()
    {
        _m_hiHeroInfo.setTempOperation(null);
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_hiHeroInfo.actorLevel.hero_relive_cost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new CancelReliveHeroCommand(_timeline, _groupId, _heroId));
        }
    }
}

/// <summary>
/// Casts a team skill on one actor, identified by its Sid. The cost type and amount are fixed when
/// the op is built.
/// </summary>
public class UseSkillToActorPlayerOp : _AWCGPlayerOperation
{
    private WCGActorLogic _m_aActor;
    private TeamSkillObj _m_lSkillObj;
    private WCGBattleTeam _m_sTeam;
    private float _m_iCost;
    private EWCGResouceType _m_eType;

    public UseSkillToActorPlayerOp(WCGBattleTeam _team, TeamSkillObj _skillObj, WCGActorLogic _actor, bool refreshCD)
    {
        _m_sTeam = _team;
        _m_lSkillObj = _skillObj;
        _m_aActor = _actor;
        // reset_cost and costType are copied here so that Send's removal and the outcome's
        // re-addition use the same amount and type, even if the skill object changes while the
        // request is pending.
        _m_iCost = _skillObj.reset_cost;
        _m_eType = _skillObj.costType;
    }

    public override void Do(long _logicTimeMS)
    {
        UseSkillToActorPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_aActor.Sid, _m_lSkillObj.SkillRef.id);
    }

    public override void Fail()
    {
        // Adds the copied cost back, undoing the removal made in Send.
        _m_sTeam.ResourceMgr.AddOperationResources(_m_eType, _m_iCost);
    }

    public override void Send()
    {
        // The cost is removed before the message is sent, so the reservation is already in place
        // when the request leaves.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_eType, _m_iCost);
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_025_UseTeamSkillToActor(_m_lSerialize,
            _m_lSkillObj.SkillRef.id,
            _m_aActor.Sid));
    }

    public override void Success()
    {
        // Success adds the cost back exactly as Fail does.
        _m_sTeam.ResourceMgr.AddOperationResources(_m_eType, _m_iCost);
    }

    public static void AddCommand(int _groupId, long _timeline, long _actorSid, long _skillId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new UseTeamSkillToActorCommand(_timeline, _groupId, _actorSid, _skillId));
        }
    }
}

/// <summary>
/// Casts a team skill on a map position. The position's x and z become the command's DLMapPos, and
/// the cost is handled as in UseSkillToActorPlayerOp.
/// </summary>
public class UseSkillToPosPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private TeamSkillObj _m_lSkillObj;
    private DLMapPos _m_vPos;
    private float _m_iCost;
    private EWCGResouceType _m_eType;

    public UseSkillToPosPlayerOp(WCGBattleTeam _team, TeamSkillObj _skillObj, DLMapPos _pos)
    {
        _m_sTeam = _team;
        _m_lSkillObj = _skillObj;
        _m_vPos = _pos;
        _m_iCost = _skillObj.reset_cost;
        _m_eType = _skillObj.costType;
    }

    public override void Do(long _logicTimeMS)
    {
        UseSkillToPosPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_vPos.x, _m_vPos.z, _m_lSkillObj.SkillRef.id);
    }

    public override void Fail()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_eType, _m_iCost);
    }

    public override void Send()
    {
        // The cost is reserved before sending, and either outcome adds the same copied amount
        // back.
        _m_sTeam.ResourceMgr.RemoveOperationResources(_m_eType, _m_iCost);
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_026_UseTeamSkillToPos(
                _m_lSerialize,
                _m_lSkillObj.SkillRef.id,
                _m_vPos.x,
                _m_vPos.z
                )
            );
    }

    public override void Success()
    {
        _m_sTeam.ResourceMgr.AddOperationResources(_m_eType, _m_iCost);
    }

    public static void AddCommand(int _groupId, long _timeline, int _x, int _y, long _skillId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new UseTeamSkillToPosCommand(_timeline, _groupId, new DLMapPos(_x, _y), _skillId));
        }
    }
}

/// <summary>
/// Swaps one card for another. It makes no local reservation, so Fail and Success have nothing to
/// undo.
/// </summary>
public class ExchangeCardPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private WCGActorRefObj _m_lSrcCardRef;
    private WCGActorLevel _m_iSrcCardLv;
    private WCGActorRefObj _m_lDescCardRef;
    private WCGActorLevel _m_iDescCardLv;

    public ExchangeCardPlayerOp(WCGBattleTeam _team, WCGActorRefObj _srcCard, WCGActorLevel _srcCardLv, WCGActorRefObj _descCard, WCGActorLevel _descCardLv)
    {
        _m_sTeam = _team;
        _m_lSrcCardRef = _srcCard;
        _m_iSrcCardLv = _srcCardLv;
        _m_lDescCardRef = _descCard;
        _m_iDescCardLv = _descCardLv;
    }

    public override void Do(long _logicTimeMS)
    {
        // Do passes both card levels to the command, while Send transmits only the two card ids.
        ExchangeCardPlayerOp.AddCommand(_logicTimeMS, _m_sTeam.GroupObj.id, _m_lSrcCardRef.id, _m_iSrcCardLv.level, _m_lDescCardRef.id, _m_iDescCardLv.level);
    }

    public override void Fail()
    {
    }

    public override void Send()
    {
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_010_028_ExchangedCard(
                _m_lSerialize,
                _m_lSrcCardRef.id,
                _m_lDescCardRef.id
                )
            );
    }

    public override void Success()
    {
    }

    /// <summary>
    /// Unlike the hero ops, the time argument comes before the group id here.
    /// </summary>
    public static void AddCommand(long _timeline, int _groupId, long _srcCardId, int _srcCardLv, long _descCardId, int _descCardLv)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new ExchangeCardCommand(
                _timeline,
                _groupId,
                _srcCardId,
                _srcCardLv,
                _descCardId,
                _descCardLv
                )
            );
        }
    }
}

/// <summary>
/// Places a remark of a given type at a minimap position. Do, Fail and Success each clear the
/// remark selection in the battle window, but Send leaves it in place.
/// </summary>
public class MiniMapRemarkPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private int _m_iPosX;
    private int _m_iPosZ;
    private EWCGMapRemark _m_eRemarkType;

    public MiniMapRemarkPlayerOp(WCGBattleTeam _team, int _posX, int _posZ, EWCGMapRemark _remarkType)
    {
        _m_sTeam = _team;
        _m_iPosX = _posX;
        _m_iPosZ = _posZ;
        _m_eRemarkType = _remarkType;
    }

    public override void Do(long _logicTimeMS)
    {
        // The command is queued before the selection is cleared.
        MiniMapRemarkPlayerOp.AddCommand(_logicTimeMS, _m_sTeam.GroupObj.id, _m_iPosX, _m_iPosZ, _m_eRemarkType);
        WCGGGUIWndBattle.instance.clearSelectMiniMapRemark();
    }

    public override void Fail()
    {
        WCGGGUIWndBattle.instance.clearSelectMiniMapRemark();
    }

    public override void Send()
    {
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_010_029_MapRemark(_m_lSerialize, _m_iPosX, _m_iPosZ, _m_eRemarkType));
    }

    public override void Success()
    {
        WCGGGUIWndBattle.instance.clearSelectMiniMapRemark();
    }

    public static void AddCommand(long _timeline, int _groupId, int _posX, int _posZ, EWCGMapRemark _remarkType)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new MiniMapRemarkCommand(_timeline, _groupId, _posX, _posZ, _remarkType));
        }
    }
}

/// <summary>
/// Fires a hero's skill at a cell. The cell is given either as separate x and z values or as a
/// DLMapPos whose z is taken as the second coordinate.
/// </summary>
public class UseHeroSkillToPosPlayerOp : _AWCGPlayerOperation
{
    private WCGBattleTeam _m_sTeam;
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private int _m_iX;
    private int _m_iZ;

    public UseHeroSkillToPosPlayerOp(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, int _x, int _z)
    {
        _m_sTeam = _team;
        _m_hiHeroInfo = _heroInfo;
        _m_iX = _x;
        _m_iZ = _z;
    }

    public UseHeroSkillToPosPlayerOp(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, DLMapPos _pos)
    {
        _m_sTeam = _team;
        _m_hiHeroInfo = _heroInfo;
        _m_iX = _pos.x;
        _m_iZ = _pos.z;
    }

    public override void Do(long _logicTimeMS)
    {
        // Without hero info or a live actorLogic there is no Sid to send, so Do queues nothing.
        if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
        {
            return;
        }
        // Both the hero's actorRef id and its live actor Sid are sent, so the command names the
        // hero type and the specific unit.
        UseHeroSkillToPosPlayerOp.AddCommand(_m_sTeam.GroupObj.id, _logicTimeMS, _m_hiHeroInfo.actorRef.id, _m_hiHeroInfo.actorLogic.Sid, _m_iX, _m_iZ);
    }

    public override void Fail()
    {
    }

    public override void Send()
    {
        // The same guard in Send means no message goes out for a hero without actor logic.
        if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
        {
            return;
        }
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_010_030_UseHeroSkillToPos(
                _m_lSerialize, _m_hiHeroInfo.actorRef.id, _m_hiHeroInfo.actorLogic.Sid, _m_iX, _m_iZ
                ));
    }

    public override void Success()
    {
    }

    public static void AddCommand(int _groupId, long _timeline, long _heroActorId, long _sid, int _x, int _z)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new UseHeroSkillToPosCommand(
                _timeline,
                _groupId,
                _heroActorId,
                _sid,
                _x,
                _z
                ));
        }
    }
}

/// <summary>
/// Requests surrender for the local team. Do reads the team id from the current stage's SelfTeam
/// instead of a stored team.
/// </summary>
public class SurrenderPlayerOp : _AWCGPlayerOperation
{
    public SurrenderPlayerOp()
    {
    }

    public override void Do(long _logicTimeMS)
    {
        SurrenderPlayerOp.AddCommand(_logicTimeMS, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id);
    }

    public override void Fail()
    {
    }

    public override void Send()
    {
        // The surrender request takes no arguments, so _m_lSerialize is not part of this message.
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_010_031_ReqSurrender()
            );
    }

    public override void Success()
    {
    }

    public static void AddCommand(long _timeline, int _teamId)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new SurrenderCommand(
                _timeline,
                _teamId
                ));
        }
    }
}
/// <summary>
/// Answers a surrender vote with the flag given at construction. Its team id also comes from
/// SelfTeam.
/// </summary>
public class AcceptSurrenderPlayerOp : _AWCGPlayerOperation
{
    private bool _m_bIsAccept;

    public AcceptSurrenderPlayerOp(bool _accept)
    {
        _m_bIsAccept = _accept;
    }

    public override void Do(long _logicTimeMS)
    {
        AcceptSurrenderPlayerOp.AddCommand(_logicTimeMS, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id, _m_bIsAccept);
    }

    public override void Fail()
    {
    }

    public override void Send()
    {
        // As with the surrender request, only the accept flag is sent, without _m_lSerialize.
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_010_BattleOp.make_010_032_ReqSetSurrenderAccept(_m_bIsAccept)
            );
    }

    public override void Success()
    {
    }

    public static void AddCommand(long _timeline, int _teamId, bool _isAccept)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new AcceptSurrenderCommand(
                _timeline,
                _teamId,
                _isAccept
                ));
        }
    }
}
