/*
 * Shows a rule window with a translated title and content. Entering loads the window and marks the
 * scene inited, the inited hook shows it, and quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneRule : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndRule.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndRule.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndRule.instance.showWnd();
    }
    #endregion

    /// <summary>
    /// Both keys must be non-empty; otherwise an error is logged and the scene is not entered. The
    /// keys are translated through WCGTextTranslate only when the enter delegate runs.
    /// </summary>
    public void EnterScene(string _title, string _content) 
    {
        if(string.IsNullOrEmpty(_title) || string.IsNullOrEmpty(_content))
        {
            Debug.LogError("点击的规则按钮配置错误");
            return;
        }
        enterScene();
        regEnterDelegate(() => 
        {
            WCGGGUIWndRule.instance.refreshWindow(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(_title), 
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(_content));
        }); 
    }
}
