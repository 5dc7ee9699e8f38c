/*
 * Describes what an AI target query found, either a live actor or a fixed map point, behind one
 * abstract type. Callers can therefore read position, view position, radius and validity the same
 * way for every kind. Each kind also round-trips through the ZALSALIO_010_002_Iner_TarInfo
 * message. toTarInfo writes the kind as an int plus a kind-specific byte payload. readTarInfo
 * switches on that int to rebuild the matching kind, and turns actor payloads back into actors
 * through the battle manager.
 */
using ALBasicProtocolPack;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

// 查询到的目标
public class WCGAITarAllInfoInstance : _AWCGAIBasicTarInfo
{
    /// <summary>
    /// Held exactly as given. Every accessor below falls back to zero values when it is null, and
    /// enable reports false for it.
    /// </summary>
    private WCGActorLogic _m_aTarActor; // 寻找到的目标

    public WCGAITarAllInfoInstance(WCGActorLogic _actor)
    {
        _m_aTarActor = _actor;
    }

    public override EWCGTarInfoType InfoType
    {
        get
        {
            return EWCGTarInfoType.ALL_INFO;
        }
    }

    public override float radius
    {
        get
        {
            return null == _m_aTarActor ? 0.0f : _m_aTarActor.radius;
        }
    }

    public override WCGActorLogic tarInstance
    {
        get
        {
            return _m_aTarActor;
        }
    }

    public override DLMapPos tarPos
    {
        get
        {
            return null == _m_aTarActor ? DLMapPos.createZero : _m_aTarActor.CenterPos;
        }
    }

    public override UnityEngine.Vector3 tarViewPos
    {
        get
        {
            return null == _m_aTarActor ? Vector3.zero : _m_aTarActor.ViewPos;
        }
    }

    /// <summary>
    /// Valid while the actor exists and is alive. Unlike WCGAITarInfoInstance it does not consult
    /// CannotSelect, so a living but unselectable actor still counts.
    /// </summary>
    public override bool enable(WCGActorAI _ai)
    {
        if (null == _m_aTarActor)
        {
            return false;
        }
        if (_m_aTarActor.IsDeath())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The payload is one 8-byte long holding the actor's Sid, or 0 when there is no actor.
    /// readTarInfo reads it back with getLong for ALL_INFO.
    /// </summary>
    protected override byte[] toByteBuff()
    {
        ALProtocolBuf buff = ALProtocolBuf.allocate(8);
        buff.putLong(null == _m_aTarActor ? 0 : _m_aTarActor.Sid);
        return buff.getBuf();
    }

    public override string ToString()
    {
        return "info_all  id:" + _m_aTarActor.ActorRef.id + ",sid:" + _m_aTarActor.Sid;
    }
}

// 查询到的目标 - 不包含部分角色
public class WCGAITarInfoInstance : _AWCGAIBasicTarInfo
{
    private WCGActorLogic _m_aTarActor; // 寻找到的目标

    public WCGAITarInfoInstance(WCGActorLogic _actor)
    {
        _m_aTarActor = _actor;
    }

    public override EWCGTarInfoType InfoType
    {
        get
        {
            return EWCGTarInfoType.INFO;
        }
    }

    public override float radius
    {
        get
        {
            return null == _m_aTarActor ? 0.0f : _m_aTarActor.radius;
        }
    }

    public override WCGActorLogic tarInstance
    {
        get
        {
            return _m_aTarActor;
        }
    }

    public override DLMapPos tarPos
    {
        get
        {
            return null == _m_aTarActor ? DLMapPos.createZero : _m_aTarActor.CenterPos;
        }
    }

    public override UnityEngine.Vector3 tarViewPos
    {
        get
        {
            return null == _m_aTarActor ? Vector3.zero : _m_aTarActor.ViewPos;
        }
    }

    /// <summary>
    /// Adds CannotSelect to the death check, so a target of this kind drops out as soon as its
    /// actor becomes unselectable.
    /// </summary>
    public override bool enable(WCGActorAI _ai)
    {
        if (null == _m_aTarActor)
        {
            return false;
        }
        if (_m_aTarActor.IsDeath() || _m_aTarActor.CannotSelect())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same 8-byte Sid payload as the all-info kind. Only the type tag written by toTarInfo tells
    /// the two kinds apart when they are read back.
    /// </summary>
    protected override byte[] toByteBuff()
    {
        ALProtocolBuf buff = ALProtocolBuf.allocate(8);
        buff.putLong(null == _m_aTarActor ? 0 : _m_aTarActor.Sid);
        return buff.getBuf();
    }

    public override string ToString()
    {
        return "info  id:" + _m_aTarActor.ActorRef.id + ",sid:" + _m_aTarActor.Sid;
    }
}

// 坐标点目标
public class WCGAITarInfoPos : _AWCGAIBasicTarInfo
{
    private DLMapPos _m_vTarPos; // 目标的坐标
    private UnityEngine.Vector3 _m_vTarViewPos; // 目标的FLOAT坐标
    /// <summary>
    /// The view height is fixed at construction as the map's point height divided by 100; for
    /// example, a height of 250 gives y = 2.5.
    /// </summary>
    public WCGAITarInfoPos(DLMapPos _pos)
    {
        _m_vTarPos = new DLMapPos(_pos);
        _m_vTarViewPos = _m_vTarPos.ToVector3(0f);
        _m_vTarViewPos.y =
            (float)_AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight(_m_vTarPos)
            / 100f;
    }

    /// <summary>
    /// Here x and z come from the float vector, and the int casts truncate them toward zero (3.9
    /// becomes 3) before the map height is sampled for y.
    /// </summary>
    public WCGAITarInfoPos(WCGVector _floatPos)
    {
        _m_vTarPos = new DLMapPos(_floatPos);
        _m_vTarViewPos = _floatPos.ToVector3(0f);
        _m_vTarViewPos.y =
            (float)_AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight((int)_m_vTarViewPos.x, (int)_m_vTarViewPos.z)
            / 100f;
    }

    public override WCGActorLogic tarInstance
    {
        get
        {
            return null;
        }
    }

    public override DLMapPos tarPos
    {
        get
        {
            return _m_vTarPos;
        }
    }

    public override UnityEngine.Vector3 tarViewPos
    {
        get
        {
            return _m_vTarViewPos;
        }
    }

    public override float radius
    {
        get
        {
            return 0;
        }
    }

    public override EWCGTarInfoType InfoType
    {
        get
        {
            return EWCGTarInfoType.POS;
        }
    }

    /// <summary>
    /// A map point never becomes invalid, so this kind is always usable.
    /// </summary>
    public override bool enable(WCGActorAI _ai)
    {
        return true;
    }

    public override string ToString()
    {
        return "坐标点:" + _m_vTarPos;
    }

    /// <summary>
    /// The payload is two 4-byte ints, x then z, which fill the 8 allocated bytes. readTarInfo
    /// reads them in the same order because C# evaluates the two getInt arguments left to right.
    /// </summary>
    protected override byte[] toByteBuff()
    {
        ALProtocolBuf buff = ALProtocolBuf.allocate(8);
        buff.putInt(_m_vTarPos.x);
        buff.putInt(_m_vTarPos.z);
        return buff.getBuf();
    }
}

public abstract class _AWCGAIBasicTarInfo
{
    protected _AWCGAIBasicTarInfo()
    {
    }
    public abstract EWCGTarInfoType InfoType
    {
        get;
    }
    public abstract WCGActorLogic tarInstance
    {
        get;
    }
    public abstract DLMapPos tarPos
    {
        get;
    }
    public abstract UnityEngine.Vector3 tarViewPos
    {
        get;
    }
    public abstract float radius
    {
        get;
    }
    public abstract bool enable(WCGActorAI _ai);
    /// <summary>
    /// Raw bytes are first decoded into the protocol message, then handed to the overload below.
    /// </summary>
    public static _AWCGAIBasicTarInfo readTarInfo(WCGBattleMgr _mgr, byte[] _buff)
    {
        ZALSALIO_010_002_Iner_TarInfo tarInfo = new ZALSALIO_010_002_Iner_TarInfo();
        tarInfo.readPackage(_buff);
        return readTarInfo(_mgr, tarInfo);
    }
    public static _AWCGAIBasicTarInfo readTarInfo(WCGBattleMgr _mgr, ZALSALIO_010_002_Iner_TarInfo tarInfo)
    {
        // Type values with no branch fall through and yield null. The actor kinds pass the stored
        // Sid to GetActor and wrap whatever it returns.
        EWCGTarInfoType type = (EWCGTarInfoType)tarInfo.getType();
        ALProtocolBuf buff = new ALProtocolBuf(tarInfo.getInfoBuffer());
        if (type == EWCGTarInfoType.POS)
        {
            return new WCGAITarInfoPos(new
                DLMapPos(buff.getInt(), buff.getInt()));
        }
        else if (type == EWCGTarInfoType.INFO)
        {
            return new WCGAITarInfoInstance
                (_mgr.GetActor(buff.getLong()));
        }
        else if (type == EWCGTarInfoType.ALL_INFO)
        {
            return new WCGAITarAllInfoInstance
                (_mgr.GetActor(buff.getLong()));
        }
        return null;
    }
    protected abstract byte[] toByteBuff();
    /// <summary>
    /// Inverse of readTarInfo: pairs the InfoType tag with the subclass payload so the reading side
    /// can choose the right kind.
    /// </summary>
    public ZALSALIO_010_002_Iner_TarInfo toTarInfo()
    {
        ZALSALIO_010_002_Iner_TarInfo tarInfo = new ZALSALIO_010_002_Iner_TarInfo();
        tarInfo.setType((int)InfoType);
        tarInfo.setInfoBuffer(toByteBuff());
        return tarInfo;
    }
}
