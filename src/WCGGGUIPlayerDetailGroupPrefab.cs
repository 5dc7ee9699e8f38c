/*
 * A row header loaded from a prefab. The asset path and object name are copied from the path info
 * at construction and handed to the base class. The base class loads the prefab under the given
 * parent, using the game's resource core, default texture and texture cache. Its only behaviour of
 * its own is writing the player name label once the loaded view exists.
 */
using GarvaFen;

public class WCGGGUIPlayerDetailGroupPrefab : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoBattlePlayerDetailGroupPrefab> 
{
    private string _m_sAssetPath;
    private string _m_sObjName;
    public WCGGGUIPlayerDetailGroupPrefab(WCGCommonAssetPathInfo _assetPathInfo, UnityEngine.Transform _parent) : base(_parent)
    {
        _m_sAssetPath = _assetPathInfo.assetPath;
        _m_sObjName = _assetPathInfo.wndObjName;
    }

    protected override string _monoAssetPath
    {
        get
        {
            return _m_sAssetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return _m_sObjName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override UnityEngine.Texture _defaultReplaceTexture
    {
        get
        {
            return WCGGameCommonInfo.instance.obj.defaultTexture;
        }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get
        {
            return WCGGGUITextureCacheMgr.instance;
        }
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
    }

    public void setText(string _info)
    {
        // Before loading finishes there is no view and the text is dropped, so callers set it from
        // the load callback.
        if (wnd == null)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.playerNameText, _info);
    }
}
