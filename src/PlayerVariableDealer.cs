/*
 * Turns one player variable into a number. Each PlayerVariableDealer subclass reports the
 * EWCGPlayerVariableType it handles and returns a long from the player, the variable object and
 * the variable context. WCGPlayerVariableDeal keeps one dealer per type value and calls the dealer
 * that matches the object's variableType, so each subclass casts the object to the concrete class
 * it expects. The values come from a stored constant, a random roll, a player value, a context
 * value or a card count.
 */
using System;
using LitJson;

public abstract class PlayerVariableDealer
{
    /// <summary>
    /// This value is the array index the dealer is stored under, so it must be unique per subclass;
    /// registering a second dealer with the same type replaces the first.
    /// </summary>
    public abstract EWCGPlayerVariableType VariableType
    {
        get;
    }

    /// <summary>
    /// Implementations assume _obj is the concrete variable class for VariableType, and each one
    /// reads only the arguments it needs.
    /// </summary>
    public abstract long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo);
}

public class PlayerVariableDealerNum : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.NUM;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        // Returns the stored constant and ignores the player and the context.
        return ((WCGPlayerVariableNum)_obj).Value;
    }
}

public class PlayerVariableDealerRnd : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.RND;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        var tmpMax = ((WCGPlayerVariableRnd)_obj).maxValue;
        // The integer Range excludes its upper bound, so a maxValue of 6 yields 0 to 5.
        return UnityEngine.Random.Range(0, tmpMax);
    }
}

public class PlayerVariableDealerProperty : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.PROPERTY;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        if (_playerInfo == null)
        {
            return 0;
        }

        return 0;
    }
}

public class PlayerVariableDealerValue : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.VALUE;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        var tmpValue = _obj as WCGPlayerVariablePlayerValue;

        if (_playerInfo == null)
        {
            return 0;
        }

        // Reads the player's own value selected by the object's ValueType; with no player the
        // result is 0.
        return _playerInfo.getValue(tmpValue.ValueType);
    }
}

public class PlayerVariableDealerVarValue : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.VAR_V;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        var _tmpvarV = _obj as WCGPlayerVariableVarValue;
        // Reads from the passed context rather than from the player, keyed by the object's vType.
        return _variableInfo.getValue(_tmpvarV.vType);
    }
}

public class PlayerVariableDealerCard : PlayerVariableDealer
{
    public override EWCGPlayerVariableType VariableType
    {
        get
        {
            return EWCGPlayerVariableType.CARD;
        }
    }

    public override long PlayerVariableValue(WCGPlayerInfo _playerInfo, _AWCGBasicPlayerVariableObj _obj, WCGPlayerVariableVarInfo _variableInfo)
    {
        var tmpValue = _obj as WCGPlayerVariableCard;
        // The result is the card manager's count of cards that match the object's quality, actor
        // type, level range and race.
        return WCGSingleton<WCGCardInfoMgr>.instance.getQualityCardCount(tmpValue.quality, tmpValue.actorType, tmpValue.Rangelevel, tmpValue.raceId);
    }
}
