/*
 * A repeating mono task that refreshes playing audio against the screen, using the battle map's
 * stop distance, and then re-adds itself with a 0.1 delay.
 */
using UnityEngine;


public class WCGBattleAudioTickTask : GarvaFen._IALBaseMonoTask
{
    private WCGBattleMgr _m_bmBattleMgr;
    private int _m_iBattleSerialize;

    public WCGBattleAudioTickTask(WCGBattleMgr _battleMgr, int _battleSerialize)
    {
        _m_bmBattleMgr = _battleMgr;
        _m_iBattleSerialize = _battleSerialize;
    }

    public void deal()
    {
        // When the manager's battleSerialize no longer matches the value captured at construction,
        // the task returns without re-adding itself, which ends the loop.
        if (_m_iBattleSerialize != _m_bmBattleMgr.battleSerialize)
        {
            return;
        }

        WCGSingleton<WCGPlayAudioMgr>.instance.RefreshPlayingWithScreen(_m_bmBattleMgr.MapRef.audio_to_screen_center_dis_for_stop);
        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(this, 0.1f);
    }
}
