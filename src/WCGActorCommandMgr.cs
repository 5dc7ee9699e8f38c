/*
 * Keeps the battle's pending commands in one list ordered by Timeline and runs them as the battle
 * clock advances. Commands enter through AddCommand or AddServerCommand, which both end in
 * AddCommandCore: it calls New and inserts the command after the last entry whose time is not
 * later. TickCommand runs every due command from the front, calls Delete on each and trims the run
 * prefix, pausing the battle if a command is found 100 ms or more late. toCommandInfoList and
 * fromCommandInfoList turn the pending list into protocol records and back, using CommandType to
 * pick the class to rebuild.
 */
using System.Collections.Generic;

using ZALSALIO.p010_BattleOp;

public class WCGActorCommandMgr
{
    #region Param

    private WCGBattleMgr _m_sBattleMgr;

    #endregion

    /// <summary>
    /// Sorted ascending by Timeline when filled through AddCommandCore. It may contain null
    /// entries, which every method here skips.
    /// </summary>
    private List<_ABasicCommand> commandList = new List<_ABasicCommand>();


    public WCGActorCommandMgr(WCGBattleMgr _mgr)
    {
        _m_sBattleMgr = _mgr;
    }

    /// <summary>
    /// Runs due commands in list order and stops at the first one still in the future, removing
    /// everything before it. With commands at 950, 990 and 1200 and a tick at 1000, the first two
    /// run and are removed, and 1200 waits.
    /// </summary>
    public void TickCommand(long _timeLineMS)
    {
        if (commandList.Count == 0)
            return;

        _ABasicCommand command = null;

        for (int i = 0; i < commandList.Count; i++)
        {
            command = commandList[i];
            if (command == null)
            {
                continue;
            }
            if (_timeLineMS >= command.Timeline)
            {
                // A command due 100 ms or more before the current tick counts as a timeline error;
                // a command at 880 with a tick at 1000 has a gap of 120. The battle is paused and
                // the stage is notified through the action task. Only the commands already run are
                // removed, so the late one and all after it stay queued.
                if (_timeLineMS - command.Timeline >= 100)
                {
                    UnityEngine.Debug.LogError("Time Line Error! " + command.Timeline + " when timeline is: " + _timeLineMS + " delta time: ");
                    WCGCommonActionMonoTask.dealAction(
                        () =>
                        {
                            _AWCGGStageBattle.instance.noticeTextInfo("Time Line Error! " + command.Timeline + " when timeline is: " + _timeLineMS);
                            _AWCGGStageBattle.instance.onTimeLineError();
                        });
                    _m_sBattleMgr.Pause();

                    commandList.RemoveRange(0, i);
                    return;
                }

                // Do runs first, then the log entry, then Delete, which releases the command's
                // references and may return it to a pool.
                command.Do(_m_sBattleMgr, _timeLineMS);

                CommandLog.AddLog(command);
                command.Delete();
            }
            else
            {

                // Entries before index i were run or were null. When the very first entry is not
                // yet due, nothing is removed.
                if (i > 0)
                {

                    commandList.RemoveRange(0, i);
                }

                return;
            }

        }

        // Reached when every entry was run or null. The desync branch returns before this point
        // and keeps the paused commands.
        commandList.Clear();
    }

    /// <summary>
    /// Queues a command without the debug log that AddCommand writes.
    /// </summary>
    public void AddServerCommand(_ABasicCommand _command, long _timeline)
    {
        AddCommandCore(_command, _timeline);
    }

    public void AddCommand(_ABasicCommand _command, long _timeline)
    {
        // With showDebug on, every queued command except ClientOpSucCommand is logged with its due
        // time.
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug && !(_command is ClientOpSucCommand))
            StringLog.AddLog(_timeline, string.Format("新加命令，执行时间{0},命令:{1}", _command.Timeline, _command.ToString()));
        AddCommandCore(_command, _timeline);
    }

    /// <summary>
    /// Null is ignored. New is called before insertion, so the command holds its references from
    /// the moment it is queued.
    /// </summary>
    public void AddCommandCore(_ABasicCommand _command, long _timeline)
    {
        if (_command == null)
            return;
        _command.New();
        if (commandList.Count == 0)
        {
            commandList.Add(_command);
            return;
        }


        _ABasicCommand com = null;
        // Scans from the back for the last entry due no later than the new command and inserts
        // after it, so equal times keep arrival order. For example, adding 200 to [100, 200, 300]
        // yields [100, 200, 200 (new), 300]. If every entry is later, the command goes first.
        for (int i = commandList.Count - 1; i >= 0; i--)
        {
            com = commandList[i];
            if (com == null)
            {
                continue;
            }
            if (_command.Timeline >= com.Timeline)
            {
                commandList.Insert(i + 1, _command);
                return;
            }
        }

        commandList.Insert(0, _command);
    }

    /// <summary>
    /// Appends one record per non-null pending command to _list without clearing it. Each record
    /// holds the due time, the type number and the command's own buffer.
    /// </summary>
    public void toCommandInfoList(List<ZALSALIO_010_002_Iner_BattleCommandInfo> _list)
    {
        _ABasicCommand command = null;
        for (int i = 0; i < commandList.Count; i++)
        {
            command = commandList[i];
            if (command == null)
            {
                continue;
            }
            ZALSALIO_010_002_Iner_BattleCommandInfo info = new ZALSALIO_010_002_Iner_BattleCommandInfo();
            info.setStartTimeMS(command.Timeline);
            info.setCommandType((int)command.CommandType);
            info.setCommandInfoBuffer(command.toByteBuff());
            _list.Add(info);
        }
    }

    /// <summary>
    /// Rebuilds commands from saved records and appends them in record order, without sorting and
    /// without calling New. NONE, and any type without a case, leaves command null, so a null entry
    /// is added. Effect and position-effect commands are taken from the pools of _battleMgr and
    /// filled by setInfo.
    /// </summary>
    public void fromCommandInfoList(WCGBattleMgr _battleMgr, List<ZALSALIO_010_002_Iner_BattleCommandInfo> _list)
    {

        for (int i = 0; i < _list.Count; i++)
        {
            var info = _list[i];
            EWCGCommandType type = (EWCGCommandType)info.getCommandType();
            _ABasicCommand command = null;
            switch (type)
            {
                case EWCGCommandType.NONE:

                    break;
                case EWCGCommandType.ACTIVE_SKILL:
                    command = new ActiveSkillCommand(_m_sBattleMgr, info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.EFFECT:
                    EffectCommand effectCommand = _battleMgr.cacheMgr.effectComCache.popItem();
                    effectCommand.setInfo(_m_sBattleMgr, info.getStartTimeMS(), info.getCommandInfoBuffer());
                    command = effectCommand;
                    break;
                case EWCGCommandType.CLIENT_OP:
                    command = new ClientOpSucCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.PUT_ACTOR:
                    command = new PutActorCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.PUT_HERO:
                    command = new PutHeroCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.PUT_PRE_BUILDING:
                    command = new PutPreBuildingCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.PUT_HERO_BUILDING:
                    command = new PutHeroBuildingCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.PUT_BUILDING:
                    command = new PutBuildingCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.ADD_PRODUCE:

                    command = new AddProduceCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.DEL_PRODUCE:

                    command = new DelProduceCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.ACTOR_OP:
                    command = new Actor3DOperationCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.CANCEL_OP:
                    command = new Cancel3DOperationCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.TIMER_AI:
                    command = new TimerAICommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.UNLOCK_HERO:

                    command = new UnlockHeroCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.CANCEL_UNLOCK:

                    command = new CancelUnlockHeroCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.RELIVE_HERO:

                    command = new ReliveHeroCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.CANCEL_RELIVE:

                    command = new CancelReliveHeroCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.RELIVE_HERO_NOW:
                    command = new ReliveHeroNowCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.SKILL_TO_ACTOR:

                    command = new UseTeamSkillToActorCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.SKILL_TO_POS:

                    command = new UseTeamSkillToPosCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.EXCHANGE_CARD:
                    command = new ExchangeCardCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.MINIMAP_REMARK:
                    command = new MiniMapRemarkCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.REPLACE_SEAT_ACTOR:
                    command = new ReplaceSeatActorCommand(_battleMgr, info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.REPLACE_SEAT_ACTOR_DUP_PATH:
                    command = new ReplaceSeatActorDupPathCommand(_battleMgr, info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.USE_HERO_SKILL:

                    command = new UseHeroSkillToPosCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.SURRENDER_OP:
                    command = new SurrenderCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.ACCEPTSURRENDER_OP:
                    command = new AcceptSurrenderCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.SHARE_ACTOR_OP:
                    command = new ShareActor3DOperationCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.CANCEL_SHARE_ACTOR_OP:
                    command = new CancelShare3DOperationCommand(info.getStartTimeMS(), info.getCommandInfoBuffer());
                    break;
                case EWCGCommandType.POS_EFFECT:
                    PosEffectCommand posEffect = _battleMgr.cacheMgr.posEffectComCache.popItem();
                    posEffect.setInfo(_m_sBattleMgr, info.getStartTimeMS(), info.getCommandInfoBuffer());
                    command = posEffect;
                    break;
            }
            commandList.Add(command);
        }
    }

    /// <summary>
    /// Drops every pending command without calling Delete on it.
    /// </summary>
    public void Clear()
    {
        commandList.Clear();
    }

    /// <summary>
    /// Removes the leading commands due at or before _timeline, along with null entries among them,
    /// and stops at the first later one: [100, 200, 300] with 200 keeps [300]. If no command is
    /// later, the list is emptied. This relies on the list being sorted.
    /// </summary>
    public void ClearBeforeTime(long _timeline)
    {
        for (int i = 0; i < commandList.Count; i++)
        {
            _ABasicCommand t = commandList[i];
            if (t == null)
            {
                continue;

            }
            if (t.Timeline <= _timeline)
            {
                continue;
            }
            else
            {

                commandList.RemoveRange(0, i);
                return;
            }
        }

        commandList.Clear();
    }
}
