/*
 * Tracks the lock state of dungeons and game features for an unlock display, worked out from the
 * player's level. The base class holds the translated name, texture index, required level and
 * current EWCGUnlockType. Each subclass adds a checkState method that moves that state on from the
 * level passed in. Features also need a tutorial condition group and have a lower level at which
 * the lock is shown. setFirsUnlockShow marks an entry as a first unlock that has not been clicked
 * and schedules a delayed ON_UNLOCK_STATE_CHANGE message; setClickDown then settles it as UNLOCK.
 */
using UnityEngine;

public class WCGUnlockBaseData
{
    /// <summary>
    /// Scheduled by setFirsUnlockShow with a delay; when run, it only broadcasts that unlock states
    /// changed.
    /// </summary>
    protected class WCGMonoTaskUnlockRefresh : GarvaFen._IALBaseMonoTask
    {
        public void deal()
        {
            WinMsg.SendMsg(WinMsgType.ON_UNLOCK_STATE_CHANGE);
        }
    }

    public WCGUnlockBaseData(string _name, WCGGTextureIndex _textureIndex, long _level)
    {
        _m_sName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_name);
        _m_tTextureIndex = _textureIndex;
        // The level is truncated to int.
        _m_iUnlockLevel = (int)_level;
    }

    public void setClickDown()
    {
        _m_eUnlockType = EWCGUnlockType.UNLOCK;
    }

    public void setFirsUnlockShow(float _delatTime)
    {
        _m_eUnlockType = EWCGUnlockType.FIRST_UNLOCK_UNCLICK;

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskUnlockRefresh(), _delatTime);
    }

    public string Name
    {
        get { return _m_sName; }
    }

    public WCGGTextureIndex TextureIndex
    {
        get { return _m_tTextureIndex; }
    }

    public EWCGUnlockType UnlockType
    {
        get { return _m_eUnlockType; }
    }

    public int UnlockLevel
    {
        get { return _m_iUnlockLevel; }
    }

    protected string _m_sName;
    protected WCGGTextureIndex _m_tTextureIndex;
    protected EWCGUnlockType _m_eUnlockType;
    protected int _m_iUnlockLevel;
}

public class WCGUnlockDungeonData : WCGUnlockBaseData
{
    public WCGUnlockDungeonData(long _mapID, string _name, WCGGTextureIndex _textureIndex, long _level) :
        base (_name, _textureIndex, _level)
    {
        _m_lDungeonId = _mapID;
    }

    public long DungeonID
    {
        get { return _m_lDungeonId; }
    }

    /// <summary>
    /// On the first check (state NONE), the entry goes straight to UNLOCK or LOCK with no
    /// first-unlock step. UNLOCK is final. From any other state, reaching the level yields
    /// FIRST_UNLOCK. For example, with a required level of 10, a first check at 8 gives LOCK, a
    /// later check at 10 gives FIRST_UNLOCK, and setClickDown then makes it UNLOCK.
    /// </summary>
    public EWCGUnlockType checkState(int _level)
    {
        if(_m_eUnlockType == EWCGUnlockType.NONE)
        {
            if (_level >= _m_iUnlockLevel)
            {
                _m_eUnlockType = EWCGUnlockType.UNLOCK;
            } else
            {
                _m_eUnlockType = EWCGUnlockType.LOCK;
            }

            return _m_eUnlockType;

        } else if (_m_eUnlockType == EWCGUnlockType.UNLOCK)
        {
            return _m_eUnlockType;
        } else if (_level >= _m_iUnlockLevel)
        {
            _m_eUnlockType = EWCGUnlockType.FIRST_UNLOCK;
        } else
        {
            _m_eUnlockType = EWCGUnlockType.LOCK;
        }

        return _m_eUnlockType;
    }

    public long _m_lDungeonId;
}

public class WCGUnlockFuncData : WCGUnlockBaseData
{
    public WCGUnlockFuncData(string _name, WCGGTextureIndex _textureIndex, long _unlockLevel, long _unlockShowLevel, EWCGLockFuncType _unlockFuncType, WCGTutorialConditionGroupObj _condition, string _unlockTip) :
        base(_name, _textureIndex, _unlockLevel)
    {
        _m_eUnlockFuncType = _unlockFuncType;
        _m_iShowUnlockLevel = (int)_unlockShowLevel;
        _m_cCondition = _condition;
        _m_sLockTip = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_unlockTip);
    }

    public bool FirstUnlockShow
    {
        get { return _m_bFirstUnlockShow;  }
        set { _m_bFirstUnlockShow = value; }
    }

    public EWCGLockFuncType UnlockFuncType
    {
        get { return _m_eUnlockFuncType; }
    }

    public bool ConditionEnable
    {
        // Evaluated again on every read, passing null as the second argument.
        get { return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_cCondition, null); }
    }

    public string LockTip
    {
        get { return _m_sLockTip; }
    }

    /// <summary>
    /// Unlocking needs both the level and the condition. Between the show level and the unlock
    /// level, the state is SHOW_LOCK. A level at or above the unlock level with an unmet condition
    /// gives LOCK. For example, with show level 5 and unlock level 10, level 7 gives SHOW_LOCK.
    /// Both UNLOCK and FIRST_UNLOCK_UNCLICK are kept once reached.
    /// </summary>
    public EWCGUnlockType checkState(int _level)
    {
        if (_m_eUnlockType == EWCGUnlockType.NONE)
        {
            if (_level >= _m_iUnlockLevel && ConditionEnable)
            {
                _m_eUnlockType = EWCGUnlockType.UNLOCK;
            } else if(_level >= _m_iShowUnlockLevel && _level < _m_iUnlockLevel)
            {
                _m_eUnlockType = EWCGUnlockType.SHOW_LOCK;
            } else
            {
                _m_eUnlockType = EWCGUnlockType.LOCK;
            }
        } else
        {
            if (_m_eUnlockType == EWCGUnlockType.UNLOCK || _m_eUnlockType == EWCGUnlockType.FIRST_UNLOCK_UNCLICK)
            {
                return _m_eUnlockType;
            } else if (_level >= _m_iUnlockLevel && ConditionEnable)
            {
                _m_eUnlockType = EWCGUnlockType.FIRST_UNLOCK;
            } else if(_level >= _m_iShowUnlockLevel && _level < _m_iUnlockLevel)
            {
                _m_eUnlockType = EWCGUnlockType.SHOW_LOCK;
            } else
            {
                _m_eUnlockType = EWCGUnlockType.LOCK;
            }
        }

        return _m_eUnlockType;
    }

    private EWCGLockFuncType _m_eUnlockFuncType;
    private int _m_iShowUnlockLevel;
    private bool _m_bFirstUnlockShow;
    protected WCGTutorialConditionGroupObj _m_cCondition;
    protected string _m_sLockTip;
}
