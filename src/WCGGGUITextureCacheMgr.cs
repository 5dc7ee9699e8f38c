using System;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 游戏界面纹理缓存
/// The texture cache of the game's windows: the delayed textures of a window load from the game's
/// textures and stay cached, held by one resource container.
/// </summary>
public class WCGGGUITextureCacheMgr : _AALUITextureCacheMgr
{
    private static WCGGGUITextureCacheMgr _g_instance = new WCGGGUITextureCacheMgr();
    public static WCGGGUITextureCacheMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUITextureCacheMgr();
            }
            return _g_instance;
        }
    }

    private ALResObjListContainer _m_lcResContainer = new ALResObjListContainer();

    protected WCGGGUITextureCacheMgr()
    {
    }

    protected override void _loadTexture(ALBasicResIndexInfo _indexInfo, Action<Texture> _doneDelegate)
    {
        WCGGTextureResCore.instance.loadObj(_indexInfo.mainId, _indexInfo.subId, delegate (_ATALObjResObj<Texture> _resObj)
        {
            _doneDelegate(null == _resObj ? null : _resObj.createObj(_m_lcResContainer));
        });
    }
}
