/*
 * Drives a loading-mist overlay window held as one shared instance on the ADDITION layer.
 * playExpanding and playCollapsing set the animator's "isExpand" flag to true or false. When given
 * a callback, each also queues it on the mono task manager to run after the mono's expandTime.
 * Both return at once while no mono is bound (wnd is null). The lifecycle hooks add no behaviour
 * of their own.
 */
using System;
using Object = UnityEngine.Object;

public class WCGGGUIWndLoadingMist : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoLoadingMist>
{
    /// <summary>
    /// Created when the class is first loaded; the getter builds a new one only if this field has
    /// been set to null.
    /// </summary>
    private static WCGGGUIWndLoadingMist _g_instance = new WCGGGUIWndLoadingMist();

    protected WCGGGUIWndLoadingMist()
        : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
        
    }

    public static WCGGGUIWndLoadingMist instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndLoadingMist();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoLoadingMist.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoLoadingMist.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// The callback is queued even when the animator is missing, so callers still get notified
    /// after expandTime without any animation playing.
    /// </summary>
    public void playExpanding(Action _doneDelegate)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.anim)
        {
            wnd.anim.SetBool("isExpand", true);
        }

        if (null != _doneDelegate)
        {
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
                new GarvaFen.ALCommonActionMonoTask(_doneDelegate), wnd.expandTime);
        }
    }

    /// <summary>
    /// Uses the same expandTime delay as expanding, so both directions are timed alike.
    /// </summary>
    public void playCollapsing(Action _doneDelegate)
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.anim)
        {
            wnd.anim.SetBool("isExpand", false);
        }

        if (null != _doneDelegate)
        {
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
                new GarvaFen.ALCommonActionMonoTask(_doneDelegate), wnd.expandTime);
        }
    }
    #region 相应界面事件
    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {
        //do nothing
    }

    protected override void _onReset()
    {
        //do nothing
    }

    protected override void _onDiscard()
    {
        //do nothing
    }

    protected override void _onWndInitDone()
    {
        //do nothing
    }
    #endregion
}
