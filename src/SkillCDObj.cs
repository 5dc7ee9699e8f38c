/// <summary>
/// Holds the clock of one shared cooldown group: the group id, the total cooldown length and the
/// elapsed time. toCDInfo and fromCDInfo copy all three fields into and out of a message object.
/// </summary>
public class SkillCDObj
{
    public long group;
    public float cdTime;
    public float time;

    public SkillCDObj(long _group)
    {
        group = _group;
    }

    public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorCDInfo toCDInfo()
    {
        ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorCDInfo info =
            new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorCDInfo();
        info.setCdGroupId(group);
        info.setCdTotalTime(cdTime);
        info.setTime(time);
        return info;
    }

    /// <summary>
    /// Overwrites the group id as well, so the object takes on whichever group the message names.
    /// </summary>
    public void fromCDInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorCDInfo _info)
    {
        group = _info.getCdGroupId();
        cdTime = _info.getCdTotalTime();
        time = _info.getTime();
    }
}
