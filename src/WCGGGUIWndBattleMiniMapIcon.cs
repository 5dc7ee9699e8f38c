/*
 * Wraps a minimap hero marker. At init it builds a sprite wrapper around the mono's hero icon and
 * reads the icon image's rect size into two public fields. Callers then set the hero texture and
 * tint through the outer methods. Reset releases only the shown texture so the wrapper can be
 * reused, while discard drops the wrapper entirely.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * 结构和MVC思想，View负责显示，从Model获取数据，但不控制</br>
 * Controoler负责响应操作,更新Model(数据)</br>
 * Model负责数据存储及计算
 */

//小地图英雄图标
public class WCGGGUIWndBattleMiniMapIcon : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattleMiniMapIcon>
{
    #region members
    /// <summary>
    /// 小地图英雄图标
    /// </summary>
    private WCGGuiWndSprite _m_wHeroIcon = null;

    /// <summary>
    /// Filled from the icon image's RectTransform during init; stays zero until then, or if that
    /// RectTransform is missing.
    /// </summary>
    public float MiniMapIconWidth;
    public float MiniMapIconHeight;
    #endregion

    #region construct and destruct
    public WCGGGUIWndBattleMiniMapIcon(WCGGGUIMonoBattleMiniMapIcon _wnd) : base(_wnd) { }
    #endregion

    #region implement virtual methods of WCGGGUIWndBattleMiniMap
    protected override void _onDiscard()
    {
        if (_m_wHeroIcon != null)
        {
            _m_wHeroIcon.discard();
        }

        // Cleared after discarding, so later SetHeroIcon calls return early until init builds a
        // new wrapper.
        _m_wHeroIcon = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wHeroIcon != null)
        {
            _m_wHeroIcon.discardShowTexture();
        }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.heroIcon)
        {
            _m_wHeroIcon = new WCGGuiWndSprite(wnd.heroIcon);
        }

        //获取icon上的预制体的图片坐标
        RectTransform rl = wnd.iconImage.GetComponent<RectTransform>();
        if (null != rl)
        {
            MiniMapIconWidth = rl.rect.width;
            MiniMapIconHeight = rl.rect.height;
        }
    }
    #endregion

    #region outer methods
    public void SetHeroIcon(WCGGSpriteIndex _icon)
    {
        if (null == wnd || _icon == null || _m_wHeroIcon == null)
        {
            return;
        }

        // Skipped silently when init found no hero icon, since the wrapper is then null.
        _m_wHeroIcon.setTexture(_icon);
    }

    public void SetMiniMapIconColor(Color _color)
    {
        if (null != wnd && null != wnd.iconImage)
        {
            wnd.iconImage.color = _color;
        }
    }
    #endregion
}
