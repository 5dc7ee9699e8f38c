/// <summary>
/// One start-up ad of the start_up_ad table and whether it was shown since the last reset; it
/// shows while its condition holds and it has not been shown.
/// </summary>
public class WCGStartUpAdInfo
{
    private WCGStartUpAdRefObj _m_rRef;
    private bool _m_bIsShow;

    public WCGStartUpAdInfo(WCGStartUpAdRefObj _ref)
    {
        _m_rRef = _ref;
        _m_bIsShow = false;
    }

    public bool CanRollBackQuit { get { return _m_rRef.is_can_roll_back_quit; } }
    public bool NeedAutoRemove { get { return _m_rRef.is_need_auto_remove; } }
    public bool DoLastNodeEnter { get { return _m_rRef.is_do_last_node_enter; } }
    public string AssetPath { get { return _m_rRef.mono_asset_path; } }
    public string ObjName { get { return _m_rRef.mono_obj_name; } }

    public bool isShouldShow()
    {
        return !_m_bIsShow && WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_rRef.ad_condition);
    }

    public void setShow(bool _isShow)
    {
        _m_bIsShow = _isShow;
    }

    public void reset()
    {
        _m_bIsShow = false;
    }
}
