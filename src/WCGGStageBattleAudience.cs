using System.Collections.Generic;

/**
 *@brief 观战对战类: a battle watched live; it runs as a replay of the server's frames, with the
 * viewer's choice of team views.
 */
public class WCGGStageBattleAudience : WCGGStageBattleReplay
{
    public WCGGStageBattleAudience(long _mapId, long _battleId, float _timeScale, long _music, List<long> _race_sk_skill, int _maxNum, List<WCGSimpleActorInfo> _extraCarryList, bool _check, List<EWCGWndType> _wndTypeList)
        : base(_mapId, _battleId, _timeScale, _music, _race_sk_skill, _maxNum, _extraCarryList, _check, _wndTypeList)
    {
    }
}
