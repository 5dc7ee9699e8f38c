/*
 * Base for a scrolling picker that snaps to one entry after the user lets go of a drag; subclasses
 * supply item names and react to the chosen index. When a drag ends, a monitor task watches the
 * scroll position each frame until it barely moves. _onStopMovement then rounds the position to an
 * index, reports it through _onSelectItem and starts a task that eases the list onto that entry.
 * Both tasks copy the drag serial when created and quit once it changes, so reset, discard, a new
 * drag end or a new snap cancels whatever is still running.
 */
using UnityEngine;
using System;
using GarvaFen;

/// <summary>
/// 选择界面 window
/// </summary>
public abstract class _AWCGGGUIWndCommonSelectItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonSelectItem>
{

    /// <summary>
    /// 拖动序号,用于表现区分
    /// </summary>
    private int _m_iDragSerialize = 0;

    /// <summary>
    /// 选择项
    /// </summary>
    private WCGGGUIWndCommonSelectItemGrid _m_gridWnd = null;


    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public _AWCGGGUIWndCommonSelectItem(WCGGGUIMonoCommonSelectItem _wnd)
        : base(_wnd)
    {
    }



    /// <summary>
    /// 拖动序号,用于表现区分
    /// </summary>
    public int dragSerialize
    {
        get { return _m_iDragSerialize; }
    }

    /// <summary>
    /// 选择项
    /// </summary>
    public WCGGGUIWndCommonSelectItemGrid selectItemGrid
    {
        get { return _m_gridWnd; }
    }



    /// <summary>
    /// 打开界面
    /// </summary>
    protected override void _onShowWnd()
    {
        // Showing the picker also shows its grid.
        if( null != _m_gridWnd ) {
            _m_gridWnd.showWnd();
        }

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
        // Bumping the serial here stops any monitor or snap task still queued for this window.
        ++_m_iDragSerialize;

        if( null != _m_gridWnd ) {
            _m_gridWnd.resetWnd();
        }
    }

    /// <summary>
    /// 丢弃界面
    /// </summary>
    protected override void _onDiscard()
    {
        ++_m_iDragSerialize;

        if( null != _m_gridWnd ) {
            _m_gridWnd.discard();
        }
        _m_gridWnd = null;
    }

    /// <summary>
    /// 界面wnd对象初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        if( null == wnd ) {
            return;
        }

        // The end-of-drag hook is attached only when the grid has its special scroll rect, so
        // without one no snapping happens.
        if( null != wnd.selectItemGrid ) {
            _m_gridWnd = new WCGGGUIWndCommonSelectItemGrid( this, wnd.selectItemGrid );
            if( null != wnd.selectItemGrid.specialScrollRect ) {
                wnd.selectItemGrid.specialScrollRect.onEndDragDelegate += _onScrollEndDrag;
            }
        }

        // 关闭按钮
        ALUGUICommon.combineBtnClick( wnd.closeBtn, _onClickCloseBtn );
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="_go">按钮gameObject</param>
    private void _onClickCloseBtn( GameObject _go )
    {
        hideWnd();
    }

    /// <summary>
    /// 设置可选择项数量
    /// </summary>
    /// <param name="_count">数量</param>
    public void setSelectItems( int _count )
    {

        // 设置数量
        if( null != _m_gridWnd ) {
            // elseSelectItemCount is added twice, padding both ends of the list; 5 choices with 2
            // padding cells give 9 grid items.
            _m_gridWnd.setItemCount( _count + wnd.elseSelectItemCount + wnd.elseSelectItemCount );
        }

    }

    /// <summary>
    /// 直接选择道具
    /// </summary>
    /// <param name="_itemIdx">选择下标</param>
    public void directSetSelectItem( int _itemIdx )
    {
        if( null == _m_gridWnd ) {
            return;
        }


        // The real index is shifted past the leading padding, and the item's position is divided
        // by the full content size to get a scroll rate.
        Vector2 itemPos = _m_gridWnd.getItemPos( _itemIdx + wnd.elseSelectItemCount );
        if( EUIGridWndLayoutStyle.LEFT_TO_RIGHT == _m_gridWnd.wnd.layoutStyle ) {
            _m_gridWnd.moveToHorizontalRate( itemPos.x / _m_gridWnd.allWidth );
        }
        else {
            _m_gridWnd.moveToVerticalRate( itemPos.y / _m_gridWnd.allHeight );
        }

    }

    /// <summary>
    /// 当滚动条拖动结束
    /// </summary>
    protected void _onScrollEndDrag()
    {
        // Incremented before queuing so any earlier monitor stops and the new one copies the
        // current value.
        ++_m_iDragSerialize;

        ALMonoTaskMgr.instance.addNextFrameTask( new WCGGGUIWndCommonSelectItemMonitorScroll( this ) );
    }

    /// <summary>
    /// 滚动条停止运动
    /// </summary>
    protected void _onStopMovement( float _normalizeSpeed )
    {

        int selectIdx = 0;
        if( EUIGridWndLayoutStyle.LEFT_TO_RIGHT == _m_gridWnd.wnd.layoutStyle ) {
            // The distance scrolled is (1 - normalized position) times the bar size, truncated to
            // a slot count. With bar 1000, item 100, spacing 20 and position 0.55 this gives 450 /
            // 120 = 3.
            selectIdx = (int)( ( 1 - _m_gridWnd.wnd.specialScrollRect.horizontalNormalizedPosition ) * _m_gridWnd.scrollBarWidth / ( _m_gridWnd.wnd.itemTemplate.width + _m_gridWnd.wnd.spaceSize.x ) );
            // The remainder past that slot, 450 - 360 = 90 here, exceeds half an item (50), so the
            // index rounds up to 4. It never goes beyond totalCount minus the padding minus one.
            float yu = ( 1 - _m_gridWnd.wnd.specialScrollRect.horizontalNormalizedPosition ) * _m_gridWnd.scrollBarWidth - selectIdx * ( _m_gridWnd.wnd.itemTemplate.width + _m_gridWnd.wnd.spaceSize.x );
            if( yu > _m_gridWnd.wnd.itemTemplate.width * 0.5f ) {
                if( selectIdx < _m_gridWnd.totalCount - wnd.elseSelectItemCount - 1 ) {
                    ++selectIdx;
                }
            }
        }
        else {
            // Same rounding along the vertical axis, using item height and vertical spacing.
            selectIdx = (int)( ( 1 - _m_gridWnd.wnd.specialScrollRect.verticalNormalizedPosition ) * _m_gridWnd.scrollBarHeight / ( _m_gridWnd.wnd.itemTemplate.height + _m_gridWnd.wnd.spaceSize.y ) );
            float yu = ( 1 - _m_gridWnd.wnd.specialScrollRect.verticalNormalizedPosition ) * _m_gridWnd.scrollBarHeight - selectIdx * ( _m_gridWnd.wnd.itemTemplate.height + _m_gridWnd.wnd.spaceSize.y );
            if( yu > _m_gridWnd.wnd.itemTemplate.height * 0.5f ) {
                if( selectIdx < _m_gridWnd.totalCount - wnd.elseSelectItemCount - 1 ) {
                    ++selectIdx;
                }
            }
        }
        _onSelectItem( selectIdx );


        // Bumped after the selection callback so the snap task created next copies the final value
        // and any earlier task is cancelled.
        ++_m_iDragSerialize;

        Vector2 itemPos = _m_gridWnd.getItemPos( selectIdx );
        if( EUIGridWndLayoutStyle.LEFT_TO_RIGHT == _m_gridWnd.wnd.layoutStyle ) {
            // The snap target is the chosen item's position as a fraction of the bar size, with y
            // negated in the vertical case. The measured speed is handed on as the starting speed.
            ALMonoTaskMgr.instance.addMonoTask( new WCGGGUIWndCommonSelectItemMoveToSelect( this, _normalizeSpeed, itemPos.x / _m_gridWnd.scrollBarWidth, 0.0f ) );
        }
        else {
            ALMonoTaskMgr.instance.addMonoTask( new WCGGGUIWndCommonSelectItemMoveToSelect( this, _normalizeSpeed, 0.0f, ( -itemPos.y ) / _m_gridWnd.scrollBarHeight ) );
        }

    }


    /// <summary>
    /// 获取道具名称
    /// </summary>
    /// <param name="_index">道具下标</param>
    public abstract string getItemName( int _index );

    /// <summary>
    /// 当选择道具
    /// </summary>
    /// <param name="_index">道具下标</param>
    protected abstract void _onSelectItem( int _index );



    /// <summary>
    /// 检查滚动是否已经停止
    /// </summary>
    public class WCGGGUIWndCommonSelectItemMonitorScroll : _IALBaseMonoTask
    {
        private _AWCGGGUIWndCommonSelectItem _m_siSelectItem = null;
        private int _m_iDragSerialize = 0;
        private float _m_fDragRateX = 0.0f;
        private float _m_fDragRateY = 0.0f;
        private float _m_fMinSpeed = 0.0f;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_selectItem">选择道具界面</param>
        public WCGGGUIWndCommonSelectItemMonitorScroll( _AWCGGGUIWndCommonSelectItem _selectItem )
        {
            _m_siSelectItem = _selectItem;
            // Captured once; deal gives up as soon as the window's serial differs.
            _m_iDragSerialize = _m_siSelectItem.dragSerialize;

            _m_fDragRateX = _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.horizontalNormalizedPosition;
            _m_fDragRateY = _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.verticalNormalizedPosition;

            // The per-frame movement threshold, in normalized units, shrinks as the list grows; 10
            // items give 0.01.
            _m_fMinSpeed = 0.1f / _m_siSelectItem.selectItemGrid.totalCount;
        }

        /// <summary>
        /// 执行逻辑
        /// </summary>
        public void deal()
        {
            if( _m_iDragSerialize != _m_siSelectItem.dragSerialize ) {
                return;
            }
            if( null == _m_siSelectItem.wnd ) {
                return;
            }

            if( EUIGridWndLayoutStyle.LEFT_TO_RIGHT == _m_siSelectItem.wnd.selectItemGrid.layoutStyle ) {
                // Only the axis matching the layout is checked. Once the frame's change falls
                // under the threshold, that change divided by the frame time is passed on as the
                // normalized speed per second.
                if( System.Math.Abs( _m_fDragRateX - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.horizontalNormalizedPosition ) < _m_fMinSpeed ) {
                    _m_siSelectItem._onStopMovement( ( _m_fDragRateX - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.horizontalNormalizedPosition ) / Time.deltaTime );
                    return;
                }
            }
            else {
                if( System.Math.Abs( _m_fDragRateY - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.verticalNormalizedPosition ) < _m_fMinSpeed ) {
                    _m_siSelectItem._onStopMovement( ( _m_fDragRateY - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.verticalNormalizedPosition ) / Time.deltaTime );
                    return;
                }
            }

            // Still moving: remember this frame's position and check again next frame.
            _m_fDragRateX = _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.horizontalNormalizedPosition;
            _m_fDragRateY = _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.verticalNormalizedPosition;

            ALMonoTaskMgr.instance.addNextFrameTask( this );
        }
    }


    /// <summary>
    /// 滚动道具到选择位置移动计算
    /// </summary>
    public class WCGGGUIWndCommonSelectItemMoveToSelect : _IALBaseMonoTask
    {
        private _AWCGGGUIWndCommonSelectItem _m_siSelectItem = null;
        private int _m_iDragSerialize = 0;
        private float _m_fTargetX = 0.0f;
        private float _m_fTargetY = 0.0f;

        private ALFloatFadeController _m_fcXController = null;
        private ALFloatFadeController _m_fcYController = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_selectItem">选择界面</param>
        /// <param name="_srcSpeed">初始速度</param>
        /// <param name="_x">横向目标位置</param>
        /// <param name="_y">纵向目标位置</param>
        public WCGGGUIWndCommonSelectItemMoveToSelect(
            _AWCGGGUIWndCommonSelectItem _selectItem,
            float _srcSpeed, float _x, float _y
        )
        {
            _m_siSelectItem = _selectItem;
            _m_iDragSerialize = _m_siSelectItem.dragSerialize;
            _m_fTargetX = _x;
            _m_fTargetY = _y;

            _m_fcXController = null;
            _m_fcYController = null;
            if( EUIGridWndLayoutStyle.LEFT_TO_RIGHT == _m_siSelectItem.wnd.selectItemGrid.layoutStyle ) {
                // The fade starts from 1 minus the current normalized position, heads for the
                // target rate and begins at the measured speed. Only the controller for the layout
                // axis is created; the other stays null.
                _m_fcXController = new ALFloatFadeController( 1 - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.horizontalNormalizedPosition, _m_fTargetX, _srcSpeed, 0.5f, 0.2f );
            }
            else {
                _m_fcYController = new ALFloatFadeController( 1 - _m_siSelectItem.wnd.selectItemGrid.specialScrollRect.verticalNormalizedPosition, _m_fTargetY, _srcSpeed, 0.5f, 0.2f );
            }
        }

        /// <summary>
        /// 执行逻辑
        /// </summary>
        public void deal()
        {
            // A newer drag end, reset or discard has bumped the serial, so this snap is abandoned
            // part-way.
            if( _m_iDragSerialize != _m_siSelectItem.dragSerialize ) {
                return;
            }
            if( null == _m_siSelectItem.wnd ) {
                return;
            }

            bool isDone = false;
            if( null != _m_fcXController ) {
                // Each frame applies the controller's current value to the grid. Once the
                // controller reports done, the task stops rescheduling, so the last applied value
                // stands.
                _m_siSelectItem.selectItemGrid.moveToHorizontalRate( _m_fcXController.curValue );
                if( _m_fcXController.isDone ) {
                    isDone = true;
                }
            }
            if( null != _m_fcYController ) {
                _m_siSelectItem.selectItemGrid.moveToVerticalRate( _m_fcYController.curValue );
                if( _m_fcYController.isDone ) {
                    isDone = true;
                }
            }

            if( isDone ) {
                return;
            }

            ALMonoTaskMgr.instance.addNextFrameTask( this );
        }
    }

}
