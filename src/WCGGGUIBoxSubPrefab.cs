/*
 * Wraps one loadable box prefab under a given parent and keeps the asset path, object name and
 * quality it was built with. The base class reads the asset path, object name, resource core,
 * fallback texture and texture cache through the overridden properties. Once the prefab is loaded,
 * setBoxItem writes an item's count into the count label. The quality property lets a caller
 * decide whether an existing instance still fits a new item or must be discarded and rebuilt.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      宝箱显示子预制件
//------------------------------------------------------------------------
public class WCGGGUIBoxSubPrefab : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoBoxSubPrefab>
{
    #region 构造与析构
    public WCGGGUIBoxSubPrefab(WCGCommonAssetPathInfo _assetPathInfo, Transform _parent, EWCGQuality _quality)
        : base(_parent)
    {
        // The path and name are copied out of the path info at construction, so later changes to
        // that info object do not reach this prefab.
        _m_sAssetPath = _assetPathInfo.assetPath;
        _m_sObjName = _assetPathInfo.wndObjName;
        _m_eQuality = _quality;
    }
    #endregion

    #region 成员变量

    private string _m_sAssetPath;
    private string _m_sObjName;
    private EWCGQuality _m_eQuality;
    /// <summary>
    /// 品质
    /// </summary>
    public EWCGQuality quality
    {
        get
        {
            return _m_eQuality;
        }
    }
    #endregion

    #region 重载函数
    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }

    protected override string _monoObjName
    {
        get { return _m_sObjName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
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
    #endregion

    #region 公共方法

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_item"></param>
    public void setBoxItem(ItemData _item)
    {
        if (_item == null)
        {
            // A null item leaves the label showing whatever it last held.
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.txtFixItemCount, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _item.getCount()));
    }
    #endregion

    #region 私有方法
    #endregion

    #region 事件响应
    #endregion

}
