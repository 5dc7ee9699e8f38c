
/// <summary>
/// 点击 指定 INDEX 的兵种
/// </summary>
public class WCGTutorialEffectClickArmsUI : _AWCGTutorialEffectInfo
{
    private int _m_iActorId;

    public int ActorID { get { return _m_iActorId; } }

    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_ARMS_UI; } }

    protected WCGTutorialEffectClickArmsUI()
    {

    }

    public static WCGTutorialEffectClickArmsUI readVariable(string _str)
    {
        WCGTutorialEffectClickArmsUI effectClickArms = new WCGTutorialEffectClickArmsUI();

        // The whole text is one int id and is not split, so "3:1" or non-numeric text throws to
        // the caller.
        effectClickArms._m_iActorId = int.Parse(_str);

        return effectClickArms;
    }
}
