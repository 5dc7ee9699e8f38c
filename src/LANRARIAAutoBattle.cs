/*
 * Holds one team's running auto-battle state: the team, the shared config it runs against, a pause
 * flag, a last-run time and an int-to-int value map. Each deal call asks the config to walk its
 * node trees for this object, but no more often than the config's DealInterval in milliseconds,
 * and timer ids are passed on to the config.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGAutoBattle 
{
    private WCGBattleTeam _m_battleTeam;
    private LANRARIAAutoBattleRef _m_autoBattleRef;

    /// <summary>
    /// Per-battle integers reached through the indexer; a key that was never set reads as 0, and
    /// setting a key overwrites it.
    /// </summary>
    private Dictionary<int, int> _m_aValueMap = new Dictionary<int, int>();

    private long _m_lastDealTick;
    private bool _m_bPause; //是否暂停逻辑处理  逻辑正在处理中....

    public bool Pause//是否暂停AB
    {
        get { return _m_bPause; }
        set { _m_bPause = value;}
    }

    public WCGBattleTeam Team
    {
        get
        {
            return _m_battleTeam;
        }
    }

    public int this [int index]
    {
        get
        {
            int value = 0;
             _m_aValueMap.TryGetValue(index, out value);
            return value;
        }

        set
        {
            _m_aValueMap[index] = value;
        }
    }

    //通过AutoBattleref 初始化一个WCGAutoBattle对象.....
    public bool init(WCGBattleTeam _team, LANRARIAAutoBattleRef _abRef)
    {
        // On null input the object keeps whatever team and config it had before.
        if (null == _team || null == _abRef)
        {
            return false;
        }
        _m_battleTeam = _team;
        _m_autoBattleRef = _abRef;

        _m_bPause = false;
      
        return true;
    }

    public void destroy()
    {
        _m_battleTeam = null;
        _m_autoBattleRef = null;
    }

    public void deal()
    {
        // _m_lastDealTick starts at 0, so the first call runs at once; with an interval of 1000
        // and a last run at 5000, a call at 5600 returns while one at 6000 runs. A paused call
        // does not touch the tick.
        if (null == _m_autoBattleRef || 
            GarvaFen.ALCommon.getNowTimeMill() - _m_lastDealTick < _m_autoBattleRef.DealInterval
            || _m_bPause)
        {
            return;
        }


        _m_lastDealTick = GarvaFen.ALCommon.getNowTimeMill();

        _m_autoBattleRef.dealAutoBattle(this);
    }

    public bool triggerTimer(long _timerId)
    {
        return _m_autoBattleRef.triggerTimer(this, _timerId);
    }
 
}
