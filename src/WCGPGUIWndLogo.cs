 /*
  * Singleton logo window placed on the background layer, taking its asset path and object name
  * from WCGPGUIMonoLogo and its resources from the platform resource core. Once the window
  * finishes initializing, it wraps the mono's autoLoadLogo in an auto-loading texture helper, and
  * discarding the window discards that helper again.
  */
 using UnityEngine;
 using UnityEngine.UI;

public class WCGPGUIWndLogo : _AWCGPGUIBasicWnd<WCGPGUIMonoLogo>
{
    

    static private WCGPGUIWndLogo _g_instance = new WCGPGUIWndLogo();


    /// <summary>
    /// Stays null when init finds no mono or no autoLoadLogo, and goes back to null on discard, so
    /// _onDiscard checks it before discarding.
    /// </summary>
    private WCGAGUIWndAutoLoadTexture   _m_atAutoLogo = null;

    protected WCGPGUIWndLogo()
        :base(GarvaFen.EALUIWndLayer.BACKGROUND)
    {
        
    }

    static public WCGPGUIWndLogo instance
    {
        get
        {
            if (null == _g_instance)
            { _g_instance = new WCGPGUIWndLogo(); }
            return _g_instance;
        }
    }

    //id为0,mono的名字和资源名，显示层级，资源路径，根节点名字，是否用缓存类 ,
    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoLogo.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoLogo.objName; }
    }

    //使用的资源核心， 备注：只有在资源核心设置成功后，_setPackageGUI管理器才能使用资源管理
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }

    protected override void _onShowWnd() { }

    protected override void _onHideWnd() { }

    protected override void _onReset() { }

    protected override void _onDiscard()
    {
        if(null != _m_atAutoLogo)
        { _m_atAutoLogo.discard(); }
        _m_atAutoLogo = null;
    }

    protected override void _onWndInitDone()
    {   
        // Init can finish without a mono instance, in which case no texture helper is created.
        if (null == wnd)
        { return; }

        if (null != wnd.autoLoadLogo)
        { _m_atAutoLogo = new WCGAGUIWndAutoLoadTexture(wnd.autoLoadLogo); }
    }

    
}
