/// <summary>
/// Owns the effect-command and positional-effect-command caches and initialises each with a fresh
/// template command when constructed. discard tears both down and sets the fields to null, so a
/// second call does nothing and both properties then return null.
/// </summary>
public class WCGBattleCacheMgr
{

private WCGEffectCommandCache _m_ccEffectCommandCache;

private WCGPosEffectCommandCache _m_ccPosEffectCommandCache;

public WCGBattleCacheMgr(WCGBattleMgr _mgr)
{

_m_ccEffectCommandCache = new WCGEffectCommandCache();
_m_ccEffectCommandCache.init(new EffectCommand());

_m_ccPosEffectCommandCache = new WCGPosEffectCommandCache();
_m_ccPosEffectCommandCache.init(new PosEffectCommand());
}

public WCGEffectCommandCache effectComCache
{
get
{
return _m_ccEffectCommandCache;
}
}

public WCGPosEffectCommandCache posEffectComCache
{
get
{
return _m_ccPosEffectCommandCache;
}
}

public void discard()
{
if (null != _m_ccEffectCommandCache)
{
_m_ccEffectCommandCache.discard();
}
_m_ccEffectCommandCache = null;
if (null != _m_ccPosEffectCommandCache)
{
_m_ccPosEffectCommandCache.discard();
}
_m_ccPosEffectCommandCache = null;
}

}
