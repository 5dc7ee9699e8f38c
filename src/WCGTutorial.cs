/*
 * Defines the parameter objects for tutorial step effects, each built from a config string by its
 * static readVariable and reporting a fixed effectType. Formats differ per effect. The two focus
 * moves take an "(x,y,z)" vector, and the hero and PVE level effects take a bare id. The three
 * drag effects take "type:id", the operation bar takes "actor:operation" with an optional
 * condition, and locking player input takes nothing. Some parsers log and return null or a default
 * on bad text, while others let the parse exception reach the caller.
 */
using UnityEngine;

/////////////////////////////////////////////////////////////////////////////
/// Tutorial Effect
/// 教程步骤的效果参数
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectMoveFocus : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Camera focus target given as "(x,y,z)". A parse failure is logged, but the object is still
    /// returned with TargetVector at its default of zero.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.MOVE_FOCUS; } }
    public Vector3 TargetVector { get { return _m_vTargetVector; } }

    //////////////////////////////////////////////////////////////////////////
    private Vector3 _m_vTargetVector;

    //////////////////////////////////////////////////////////////////////////
    public WCGTutorialEffectMoveFocus() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectMoveFocus readVariable(string _str)
    {

        WCGTutorialEffectMoveFocus resultEffectInfo = new WCGTutorialEffectMoveFocus();
        try 
        {
            resultEffectInfo._m_vTargetVector = Parse(_str);
        }
        catch (System.Exception)
        {
            Debug.LogError("Error Format for WCGTutorialEffectMoveFocus -  example: long.... Error Str: " + _str);
        }

        // Returned even after an error, so this method does not return null.
        return resultEffectInfo;
    }

    /// <summary>
    /// Strips the brackets, splits on commas and reads three floats in the invariant culture, so
    /// "(1.5,0,-2)" gives (1.5, 0, -2). Fewer than three parts gives the zero vector without an
    /// error. Parts past the third are ignored, and a bad number throws to readVariable.
    /// </summary>
    static private Vector3 Parse(string _str)
    {
        // Only the bracket characters are removed, so "1,2,3" without brackets parses the same
        // way.
        _str = _str.Replace("(", string.Empty);
        _str = _str.Replace(")", string.Empty);
        string[] arrParams = _str.Split(new char[]{','});
        if (arrParams.Length < 3)
        {
            return Vector3.zero;
        }
        return new Vector3(float.Parse(arrParams[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrParams[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrParams[2], System.Globalization.CultureInfo.InvariantCulture));
    }
}


/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectMoveFocusImmediately : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Same "(x,y,z)" format and error handling as WCGTutorialEffectMoveFocus, reported under
    /// SWITCH_FOCUS_IMMEDIATELY.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY; } }
    public Vector3 TargetVector { get { return _m_vTargetVector; } }

    //////////////////////////////////////////////////////////////////////////
    private Vector3 _m_vTargetVector;

    //////////////////////////////////////////////////////////////////////////
    public WCGTutorialEffectMoveFocusImmediately() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectMoveFocusImmediately readVariable(string _str)
    {

        WCGTutorialEffectMoveFocusImmediately resultEffectInfo = new WCGTutorialEffectMoveFocusImmediately();
        try
        {
            resultEffectInfo._m_vTargetVector = Parse(_str);
        }
        catch (System.Exception)
        {
            Debug.LogError("Error Format for WCGTutorialEffectMoveFocusImmediately -  example: long.... Error Str: " + _str);
        }

        return resultEffectInfo;
    }

    /// <summary>
    /// Separate private copy of the same vector parser, so a change to the format has to be made in
    /// both classes.
    /// </summary>
    static private Vector3 Parse(string _str)
    {
        _str = _str.Replace("(", string.Empty);
        _str = _str.Replace(")", string.Empty);
        string[] arrParams = _str.Split(new char[] { ',' });
        if (arrParams.Length < 3)
        {
            return Vector3.zero;
        }
        return new Vector3(float.Parse(arrParams[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrParams[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(arrParams[2], System.Globalization.CultureInfo.InvariantCulture));
    }
}

/////////////////////////////////////////////////////////////////////////////
/// Tutorial Effect
/// 教程步骤的效果参数
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectMoveFocusToHero : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Effect text is the hero id alone.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_HERO; } }
    public int HeroID { get { return _m_iHeroId; } }

    //////////////////////////////////////////////////////////////////////////
    private int _m_iHeroId;

    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectMoveFocusToHero() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectMoveFocusToHero readVariable(string _str)
    {
        // int.Parse is not caught here, so text that is not an integer throws to the caller.
        return new WCGTutorialEffectMoveFocusToHero() { _m_iHeroId = int.Parse(_str) };
    }
}

/////////////////////////////////////////////////////////////////////////////
// Drag Tutorial Effect
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectBeginDrag : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Effect text "dragType:targetId", e.g. "W:12" with W a EWCGTutorialEffectDragWndType name
    /// matched ignoring case. Parts past the second are ignored.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.BEGIN_DRAG; } }
    public EWCGTutorialEffectDragWndType EffectDragType { get { return _m_eEffectDragType; } }
    public int TargetID { get { return _m_iTargetId; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGTutorialEffectDragWndType _m_eEffectDragType;
    private int _m_iTargetId;



    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectBeginDrag()
    {
        _m_eEffectDragType = EWCGTutorialEffectDragWndType.NONE;
    }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectBeginDrag readVariable(string _str)
    {
        // Fewer than two parts is logged and gives null. An unknown name or a non-integer id
        // throws instead, since the parses below are not caught.
        string[] arrParams = _str.Split(new char[] { ':' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("教程窗口BeginDrag配置错误 - TutorialBeginDrag example: enum:TargetID Error Str: " + _str);
            return null;
        }
        return new WCGTutorialEffectBeginDrag() 
        { 
            _m_eEffectDragType = (EWCGTutorialEffectDragWndType)System.Enum.Parse(typeof(EWCGTutorialEffectDragWndType), arrParams[0], true), 
            _m_iTargetId = int.Parse(arrParams[1])
        };
    }
}

/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectDragFailure : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Same "dragType:targetId" format and checks as WCGTutorialEffectBeginDrag, reported under
    /// DRAG_FAILURE.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.DRAG_FAILURE; } }
    public EWCGTutorialEffectDragWndType EffectDragType { get { return _m_eEffectDragType; } }
    public int TargetID { get { return _m_iTargetId; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGTutorialEffectDragWndType _m_eEffectDragType;
    private int _m_iTargetId;



    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectDragFailure()
    {
        _m_eEffectDragType = EWCGTutorialEffectDragWndType.NONE;
    }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectDragFailure readVariable(string _str)
    {
        string[] arrParams = _str.Split(new char[] { ':' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("教程窗口BeginDrag配置错误 - TutorialBeginDrag example: enum:TargetID Error Str: " + _str);
            return null;
        }
        return new WCGTutorialEffectDragFailure()
        {
            _m_eEffectDragType = (EWCGTutorialEffectDragWndType)System.Enum.Parse(typeof(EWCGTutorialEffectDragWndType), arrParams[0], true),
            _m_iTargetId = int.Parse(arrParams[1])
        };
    }
}

/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectDragSuccess : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Same "dragType:targetId" format and checks as WCGTutorialEffectBeginDrag, reported under
    /// DRAG_SUCCESS.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.DRAG_SUCCESS; } }
    public EWCGTutorialEffectDragWndType EffectDragType { get { return _m_eEffectDragType; } }
    public int TargetID { get { return _m_iTargetId; } }

    //////////////////////////////////////////////////////////////////////////
    private EWCGTutorialEffectDragWndType _m_eEffectDragType;
    private int _m_iTargetId;



    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectDragSuccess()
    {
        _m_eEffectDragType = EWCGTutorialEffectDragWndType.NONE;
    }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectDragSuccess readVariable(string _str)
    {
        string[] arrParams = _str.Split(new char[] { ':' });
        if (arrParams.Length < 2)
        {
            Debug.LogError("教程窗口DragSuccess配置错误 - TutorialDragSuccess example: enum:TargetID Error Str: " + _str);
            return null;
        }
        return new WCGTutorialEffectDragSuccess()
        {
            _m_eEffectDragType = (EWCGTutorialEffectDragWndType)System.Enum.Parse(typeof(EWCGTutorialEffectDragWndType), arrParams[0], true),
            _m_iTargetId = int.Parse(arrParams[1])
        };
    }
}


/////////////////////////////////////////////////////////////////////////////
// MoveFocusTargetOperationBar Tutorial Effect
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectMoveFocusToOperationBar : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Effect text "actorId:operationId" with an optional third part, which is handed to
    /// WCGSingleConditionGroupObj.readConditionGroupList.
    /// </summary>
    override public EWCGTutorialEffectType  effectType { get { return EWCGTutorialEffectType.MOVE_FOCUS_TO_OPERATION_BAR; } }
    public long ActorID { get { return _m_lActorId; } }
    public long OperationID { get { return _m_lOperationID; } }
    /// <summary>
    /// Null unless the effect text had a third part.
    /// </summary>
    public WCGSingleConditionGroupObj SingleCondition { get { return _m_oSingleCondition; } }

    //////////////////////////////////////////////////////////////////////////
    private long _m_lActorId;
    private long _m_lOperationID;
    private WCGSingleConditionGroupObj _m_oSingleCondition;


    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectMoveFocusToOperationBar() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectMoveFocusToOperationBar readVariable(string _str)
    {
        // The split is capped at three parts so the condition keeps its own ':' characters.
        // "7:3:a:b" gives actor 7, operation 3 and condition text "a:b".
        string[] arrParams = _str.Split(new char[] { ':' }, 3);
        if (arrParams.Length < 2)
        {
            Debug.LogError("教程窗口MoveFocusToOperationBar配置错误 - TutorialMoveFocusToOperationBar example: enum:ActorID:operationid:singleConditionObjStr Error Str: " + _str);
            return null;
        }


        WCGTutorialEffectMoveFocusToOperationBar returnTutorialEffectMoveFocusToOperationBarObj = new WCGTutorialEffectMoveFocusToOperationBar();
        // long.Parse is not caught, so a non-numeric id throws to the caller.
        returnTutorialEffectMoveFocusToOperationBarObj._m_lActorId = long.Parse(arrParams[0]);
        returnTutorialEffectMoveFocusToOperationBarObj._m_lOperationID = long.Parse(arrParams[1]);

        if(arrParams.Length>2)
        {
            returnTutorialEffectMoveFocusToOperationBarObj._m_oSingleCondition = WCGSingleConditionGroupObj.readConditionGroupList(arrParams[2], null);
        }
        return returnTutorialEffectMoveFocusToOperationBarObj;
    }
}



/////////////////////////////////////////////////////////////////////////////
// EnterPveLevel Tutorial Effect
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectEnterLevel : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Effect text is the PVE level id as a long.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.ENTER_PVE_LEVEL; } }
    public long pveLevelId { get { return _m_lPVELevelId; } }


    //////////////////////////////////////////////////////////////////////////
    private long _m_lPVELevelId;


    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectEnterLevel() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectEnterLevel readVariable(string _str)
    {
        // Null or empty text is rejected before parsing; text that long.Parse refuses is caught
        // below. Both are logged and give null.
        if(string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectEnterLevel example: enum:PVELevelID， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectEnterLevel resultTutorialEffectEnterLevelObj = new WCGTutorialEffectEnterLevel();
        try
        {
            resultTutorialEffectEnterLevelObj._m_lPVELevelId = long.Parse(_str);
            return resultTutorialEffectEnterLevelObj;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectEnterLevel example: enum:PVELevelID， Error Str: " + _str);
        }
        return null;
    }
}

/////////////////////////////////////////////////////////////////////////////
// LockPlayerOperation Tutorial Effect
/////////////////////////////////////////////////////////////////////////////
public class WCGTutorialEffectLockPlayerOperation : _AWCGTutorialEffectInfo
{
    /// <summary>
    /// Takes no parameters.
    /// </summary>
    override public EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.LOCK_PLAYER_OPERATION; } }


    //////////////////////////////////////////////////////////////////////////
    protected WCGTutorialEffectLockPlayerOperation() { }

    //////////////////////////////////////////////////////////////////////////
    static public WCGTutorialEffectLockPlayerOperation readVariable(string _str)
    {
        // The text is ignored and a new instance is returned on every call.
        WCGTutorialEffectLockPlayerOperation resultTutorialEffectEnterLevelObj = new WCGTutorialEffectLockPlayerOperation();
        return resultTutorialEffectEnterLevelObj;
    }
}
