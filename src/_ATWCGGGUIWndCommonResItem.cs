using UnityEngine;
using GarvaFen;
/// <summary>
/// 通用元素界面
/// </summary>
public class _ATWCGGGUIWndCommonResItem<T> : _ATALBasicUISubWnd<T> where T : WCGGGUIMonoCommonBattleResItem
{
    /// <summary>
    /// 图片资源界面
    /// </summary>
    private WCGGuiWndSprite _m_wIconSubWnd = null;

    /// <summary>
    /// 原始颜色
    /// </summary>
    private Color _m_cOrigColor;

    /// <summary>
    /// 点击增加按钮回调
    /// </summary>
    private System.Action _m_dClickAddBtnDelegate = null;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public _ATWCGGGUIWndCommonResItem(T _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// 重置界面
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wIconSubWnd)
        {
            // Releases the loaded icon texture but keeps the sprite wrapper for reuse; discard
            // tears the wrapper down.
            _m_wIconSubWnd.discardTexture();
        }
    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wIconSubWnd)
        {
            _m_wIconSubWnd.discard();
        }
        _m_wIconSubWnd = null;
    }

    /// <summary>
    /// 界面wnd对象初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.imgResType)
        {
            _m_wIconSubWnd = new WCGGuiWndSprite(wnd.imgResType);
        }

        if (null != wnd.txtResCount)
        {
            // Remembered so refreshTextColor(true) can restore it. Without txtResCount it stays
            // default(Color).
            _m_cOrigColor = wnd.txtResCount.color;
        }

        // The add button does nothing until setClickAddBtnDelegate supplies a handler.
        ALUGUICommon.combineBtnClick(wnd.btnAddRes, _onClickAddBtn);
    }

    /// <summary>
    /// 点击增加按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    private void _onClickAddBtn(GameObject _go)
    {
        if (null != _m_dClickAddBtnDelegate)
        {
            _m_dClickAddBtnDelegate();
        }
    }

    /// <summary>
    /// 设置点击增加按钮回调
    /// </summary>
    /// <param name="_addBtnDelegate">点击增加按钮回调</param>
    public void setClickAddBtnDelegate(System.Action _addBtnDelegate)
    {
        // Only one handler is kept. A new call replaces the old one, and null turns the button's
        // effect off.
        _m_dClickAddBtnDelegate = _addBtnDelegate;
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="_icon"> 图片 </param>
    /// <param name="_value"> 数值 </param>
    /// <param name="_name"> 名称 </param>
    public void setResItem(WCGGSpriteIndex _icon, string _value, string _name = "")
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtResCount, _value);
        // A null icon hides the icon rather than clearing its texture.
        setResItemIcon(_icon);
        ALUGUICommon.setLabelTxt(wnd.txtResName, _name);
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="_icon"> 图片 </param>
    /// <param name="_value"> 数值 </param>
    /// <param name="_name"> 名称 </param>
    public void setResItem(WCGGSpriteIndex _icon, int _value, string _name = "")
    {
        // Formatted with int.ToString, so no thousands grouping is added.
        setResItem(_icon, _value.ToString(), _name);
    }
    /// <summary>
    /// 设置数量
    /// </summary>
    /// <param name="_value"></param>
    public void setResItemNum( long _value )
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtResCount, _value);
    }
    /// <summary>
    /// 设置图标
    /// </summary>
    /// <param name="_icon"></param>
    public void setResItemIcon( WCGGSpriteIndex _icon )
    {
        if (null != _m_wIconSubWnd)
        {
            if (null == _icon)
            {
                _m_wIconSubWnd.hideWnd();
            }
            else
            {
                _m_wIconSubWnd.showWnd();
                _m_wIconSubWnd.setTexture(_icon);
            }
        }
    }
    /// <summary>
    /// 设置数量字符串
    /// </summary>
    /// <param name="_valueStr"></param>
    public void setResItemNum( string _valueStr )
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtResCount, _valueStr);
    }

    /// <summary>
    /// 设置文本颜色
    /// </summary>
    /// <param name="_color"> 颜色 </param>
    public void setUIColor(Color _color)
    {
        ALUGUICommon.setUIObjColor(wnd.txtResCount, _color);
    }

    /// <summary>
    /// 刷新文本颜色
    /// </summary>
    /// <param name="_enough"> 资源足够 </param>
    public void refreshTextColor(bool _enough)
    {
        // Red marks a shortfall. True restores the color read at init, not any color set through
        // setUIColor.
        ALUGUICommon.setUIObjColor(wnd.txtResCount, _enough ? _m_cOrigColor : Color.red);
    }
}
