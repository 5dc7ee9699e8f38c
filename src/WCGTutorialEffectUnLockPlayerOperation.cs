//解锁玩家操作
public class WCGTutorialEffectUnLockPlayerOperation : _AWCGTutorialEffectInfo
{
    protected WCGTutorialEffectUnLockPlayerOperation()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.UNLOCK_PLAYER_OPERATION; }
    }

    /// <summary>
    /// The string argument is ignored and a new instance is always returned; the effect carries no
    /// fields, only its UNLOCK_PLAYER_OPERATION type tag.
    /// </summary>
    public static WCGTutorialEffectUnLockPlayerOperation readVariable(string _str)
    {
        WCGTutorialEffectUnLockPlayerOperation info = new WCGTutorialEffectUnLockPlayerOperation();
        return info;
    }
}
