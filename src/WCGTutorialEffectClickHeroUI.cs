
/// <summary>
/// 点击 指定 INDEX 的英雄
/// </summary>
public class WCGTutorialEffectClickHeroUI : _AWCGTutorialEffectInfo
{
    private int _m_iHeroId;

    public int HeroID { get { return _m_iHeroId; } }

    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.CLICK_HERO_UI; } }

    protected WCGTutorialEffectClickHeroUI()
    {

    }

    public static WCGTutorialEffectClickHeroUI readVariable(string _str)
    {
        WCGTutorialEffectClickHeroUI effectClickHero = new WCGTutorialEffectClickHeroUI();

        // The whole text is parsed as the hero id with int.Parse. Anything else, including extra
        // ':' fields, throws to the caller.
        effectClickHero._m_iHeroId = int.Parse(_str);

        return effectClickHero;
    }
}
