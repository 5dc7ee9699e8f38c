/*
 * Manages the grid of queued pre-operation items. AddOperation wraps an operation in an info
 * record, creates an item window, wires its click and drag callbacks back here and keys it by the
 * operation's serialized id. Clicking or dragging an item raises the bar's selected animator flag.
 * While dragging, the image's scale follows how close the pointer is to the remove button's
 * centre, and ending the drag inside that button cancels the operation. RefreshWnd updates every
 * item's progress and lowers the selected flag when a new press lands outside the bar; the screen
 * rectangles it and the drag use are computed once at init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗位置栏Item的信息
/// </summary>
public class WCGGGUIWndBattlePreOperationGridItemInfo
{
    /// <summary>
    /// Last animation type applied to the item; None means the show animation has not been played
    /// yet.
    /// </summary>
    public EPreOperationItemAnimType animType;
    public _AWCGTeamSchOpInfo _opInfo;

    public WCGGGUIWndBattlePreOperationGridItemInfo()
    {
    }
}

/// <summary>
/// 预操作条中的网格(
/// 内含多个WCGGGUIWndBattlePreOperationItem
/// )
/// </summary>
public class WCGGGUIWndBattlePreOperationGrid
        : GarvaFen._ATALUGUISubWndBasicContainer
        <
        WCGGGUIMonoBattlePreOperationItem, WCGGGUIMonoBattlePreOperationGrid,
        WCGGGUIWndBattlePreOperationItem
        >
{
    #region members
    /// <summary>
    /// preOperationBar中小图标（miniSoldierImage为五个只内有一个可见）的位置
    /// </summary>
    private Vector2 _m_vLowerLeftBarPosition;
    /// <summary>
    /// Screen-space corners of the bar button, computed once at init; a new press outside them
    /// deselects the bar.
    /// </summary>
    private Vector2 _m_vTopRightBarPosition;

    /// <summary>
    /// bar选中状态
    /// </summary>
    private bool _m_bIsSelectBar = false;

    /// <summary>
    /// button按下状态
    /// </summary>
    private bool isButtonPress = false;

    /// <summary>
    /// 拖出bar 的取消图片缩放系数
    /// </summary>
    private float _m_fRatio;

    /// <summary>
    /// 丟弃的取消按钮的位置，在WCGGGUIMonoBattlePreOperationGrid挂载的RemoveBtn
    /// </summary>
    private Vector2 _m_vLowerLeftRemovePosition;
    /// <summary>
    /// Screen-space corners of the remove button; the drag ratio only drops below 1 while the
    /// pointer is inside them.
    /// </summary>
    private Vector2 _m_vTopRightRemovePosition;
    /// <summary>
    /// 操作条上的取消按钮的位置
    /// </summary>
    private Vector2 _m_vRemovePositon;
    /// <summary>
    /// Remove button size in canvas units, used to normalize the pointer's offset from its centre.
    /// </summary>
    private float _m_fRemoveGoWidth = 0.0f;
    private float _m_fRemoveGoHeight = 0.0f;

    /// <summary>
    /// 预操作条中的网格(
    /// 内含多个WCGGGUIWndBattlePreOperationItem
    /// )
    /// </summary>
    private Dictionary<int, WCGGGUIWndBattlePreOperationItem> _m_dPreOperationItemDic;

    /// <summary>
    /// 限制预操作最大数
    /// </summary>
    private int _m_ItemMaxNum;

    private WCGGeneralRefObj general = null;


    /// <summary>
    /// 决定预操作操作在图标触发移除的移动比率
    /// </summary>
    private float _m_fItemScaleMiniRatio = 0.5f;

    #endregion

    #region construct and destruct
    public WCGGGUIWndBattlePreOperationGrid(WCGGGUIMonoBattlePreOperationGrid _wnd) : base(_wnd)
    {}
    #endregion

    #region implement virtual methods of WCGGGUIWndBattlePreOperationGrid
    protected override WCGGGUIWndBattlePreOperationItem _createItemWnd(WCGGGUIMonoBattlePreOperationItem _itemMono)
    {
        WCGGGUIWndBattlePreOperationItem _item = new WCGGGUIWndBattlePreOperationItem(_itemMono);
        return _item;
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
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

        //初始化预操作Item容器
        _m_dPreOperationItemDic = new Dictionary<int, WCGGGUIWndBattlePreOperationItem>();

        // If this configuration row is missing, init stops here, before the count limit, the
        // minimum drag scale and both screen rectangles are set.
        general = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000L);
        if (general == null)
        {
            return;
        }

        //获取预操作操作最大数
        _m_ItemMaxNum = general.pre_operation_num;
        _m_ItemMaxNum = 5;
        // Smallest scale the dragged image can reach, taken from the mono.
        _m_fItemScaleMiniRatio = wnd.itemScaleMiniRatio;

        //初始化预释放操作位置栏位置
        if (null != wnd.button)
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.button, _onClickBar);
            // The button's world position is converted to screen pixels with the full-screen
            // canvas camera, so the rectangle can be compared with press positions.
            Vector3 _pos = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.button.transform.position);
            float _width = wnd.button.GetComponent<RectTransform>().rect.width;
            float _height = wnd.button.GetComponent<RectTransform>().rect.height;
            // Corners lie half the width and half the height either side of the converted point.
            _m_vLowerLeftBarPosition = new Vector2(_pos.x - _width / 2, _pos.y - _height / 2);
            _m_vTopRightBarPosition = new Vector2(_pos.x + _width / 2, _pos.y + _height / 2);
        }

        //初始化移除取消按钮的位置
        if (null != wnd.removeGo)
        {
            // Converted the same way as the bar, so GetItemRatio can compare drag positions
            // against it.
            _m_vRemovePositon = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.removeGo.transform.position);
            _m_fRemoveGoWidth = wnd.removeGo.GetComponent<RectTransform>().rect.width;
            _m_fRemoveGoHeight = wnd.removeGo.GetComponent<RectTransform>().rect.height;
            _m_vLowerLeftRemovePosition = new Vector2(_m_vRemovePositon.x - _m_fRemoveGoWidth / 2, _m_vRemovePositon.y - _m_fRemoveGoHeight / 2);
            _m_vTopRightRemovePosition = new Vector2(_m_vRemovePositon.x + _m_fRemoveGoWidth / 2, _m_vRemovePositon.y + _m_fRemoveGoHeight / 2);
        }
    }

    /// <summary>
    /// 点击Bar显示小图标和关闭Bar按钮
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickBar(GameObject _go)
    {
        // Raises the selected flag; RefreshWnd lowers it again on a later press outside the bar.
        this.SetBarAnimator(true);
    }

    /// <summary>
    /// 点击预操作Item
    /// </summary>
    /// <param name="_item"></param>
    private void _OnClickGridItem(WCGGGUIWndBattlePreOperationItem _item)
    {
        if (_item == null)
        {
            return;
        }

        //显示小图标和取消按钮
        this.SetBarAnimator(true);
    }

    private void _onBeginDrag(WCGGGUIWndBattlePreOperationItem _item, GameObject _dragGo, Vector2 _position)
    {
        //显示小图标和取消按钮
        this.SetBarAnimator(true);
    }

    private void _onDraging(WCGGGUIWndBattlePreOperationItem _item, GameObject _dragGo, Vector2 _position)
    {
        //设置屏幕和世界坐标转换的参数
        _m_fRatio = this.GetItemRatio(_position);
        Vector3 _worldPosition;
        // The screen point is projected onto the dragged object's own rectangle plane, so the
        // image follows the finger.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(_dragGo.GetComponent<RectTransform>(), _position, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out _worldPosition);
        _dragGo.transform.position = _worldPosition;

        // Uniform scale from GetItemRatio: 1 outside the remove button, down to the mono's minimum
        // inside it.
        _dragGo.transform.localScale = new Vector3(_m_fRatio, _m_fRatio, _m_fRatio);
    }

    /// <summary>
    /// 拖动结束后，隐藏预操作条的小图标
    /// </summary>
    /// <param name="_item"></param>
    /// <param name="_dragGo"></param>
    /// <param name="_position"></param>
    private void _onEndDrag(WCGGGUIWndBattlePreOperationItem _item, GameObject _dragGo, Vector2 _position)
    {
        //隐藏小图标
        this.SetBarAnimator(false);
        //若取消按钮移动到预操作条中，则取消该预操作
        if (_item == null || null == _dragGo)
        {
            return;
        }

        // The dragged image is snapped back to the item's position and scale whatever the outcome.
        _dragGo.transform.position = _item.go.transform.position;
        _dragGo.transform.localScale = _item.go.transform.localScale;

        //逻辑短操作
        if (_m_fRatio < 1f && _item.GetPreOperationInfo() != null)
        {
            // A ratio below 1 means the last drag update was inside the remove button, so the
            // operation itself is cancelled; the item window is not removed in this method.
            _item.GetPreOperationInfo()._opInfo.cancelOp();
        }
    }

    /// <summary>
    /// 设置点击事件之后，bar的动画选中状态遍历
    /// </summary>
    /// <param name="_isEnableBar"></param>
    private void SetBarAnimator(bool _isEnableBar)
    {
        // Unchanged values return early, so the animator parameter is only set on a real change.
        if (_m_bIsSelectBar == _isEnableBar)
        {
            return;
        }

        _m_bIsSelectBar = _isEnableBar;

        if (null != wnd && null != wnd.animator)
        {
            wnd.animator.SetBool("bar_selected", _isEnableBar);
        }
    }

    /// <summary>
    /// 取得拖拽图标截取预释放操作栏的比率，影响缩放比例
    /// </summary>
    /// <param name="_itemPosition"></param>
    /// <returns></returns>
    private float GetItemRatio(Vector2 _itemPosition)
    {
        //未截取预操作列操作，不进行缩放
        float _ratio = 1f;
        //判断拖拽的操作图标是否截取了预操作操作列
        if (_itemPosition.x < _m_vLowerLeftRemovePosition.x || _itemPosition.x > _m_vTopRightRemovePosition.x || _itemPosition.y < _m_vLowerLeftRemovePosition.y || _itemPosition.y > _m_vTopRightRemovePosition.y)
        {
            // Outside the remove rectangle the image keeps full size.
            return _ratio;
        }

        // The offset from the button centre is divided by the width and then by two; for example,
        // width 100, centre x 500 and pointer x 540 give 40 / 100 / 2 = 0.2.
        float _ratioX = Math.Abs((_itemPosition.x - _m_vRemovePositon.x) / _m_fRemoveGoWidth / 2);
        float _ratioY = Math.Abs((_itemPosition.y - _m_vRemovePositon.y) / _m_fRemoveGoHeight / 2);
        // The smaller axis wins; with height 80, centre y 300 and pointer y 320, ratioY is 0.125,
        // so 0.125 is kept before clamping.
        _ratio = _ratioX < _ratioY ? _ratioX : _ratioY;

        //设置最小值
        _ratio = _ratio < _m_fItemScaleMiniRatio ? _m_fItemScaleMiniRatio : _ratio;
        //设置最大值
        _ratio = _ratio > 1 ? 1 : _ratio;

        // Clamped between the mono's minimum and 1, so with a minimum of 0.5 the example above
        // returns 0.5.
        return _ratio;
    }

    /// <summary>
    /// 更新预操作条数据
    /// </summary>
    /// <param name="_item"></param>
    private void _refreshItemState(WCGGGUIWndBattlePreOperationItem _item)
    {
        if (_item == null)
        {
            return;
        }

        _item.RefreshItemInfo();
    }
    #endregion

    #region 外部操作网格项函数
    /// <summary>
    /// 加入预操作条中网格一项
    /// </summary>
    public void AddOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        if (_opInfo == null)
        {
            return;
        }

        //需保证Dic不为空
        if (_m_dPreOperationItemDic == null)
        {
            // Created lazily so an operation can be added even when init returned before building
            // the dictionary.
            _m_dPreOperationItemDic = new Dictionary<int, WCGGGUIWndBattlePreOperationItem>();
        }

        // Fullness is checked before an item window is created, so a rejected operation leaves no
        // window behind.
        if (preOperationListIsFull())
        {
            return;
        }

        WCGGGUIWndBattlePreOperationGridItemInfo _preOperationGridItemInfo = new WCGGGUIWndBattlePreOperationGridItemInfo();
        if (_preOperationGridItemInfo == null)
        {
            return;
        }

        //设置item信息
        _preOperationGridItemInfo.animType = EPreOperationItemAnimType.None;
        _preOperationGridItemInfo._opInfo = _opInfo;

        //创建item
        WCGGGUIWndBattlePreOperationItem _item = addItemWnd();
        if (_item == null)
        {
            return;
        }

        //设置pre操作条中物体信息
        _item.InitItemInfo(_preOperationGridItemInfo);

        //设置委托
        _item.ClickItemDelegate = _OnClickGridItem;
        // Each new item reports clicks and drag phases back to this grid, so the bar's selected
        // state and the cancel logic stay in one place.
        _item.DragBeginDelegate = _onBeginDrag;
        _item.DragingDelegate = _onDraging;
        _item.DragEndDelegate = _onEndDrag;

        // The serialized id cast to int is the dictionary key; RemoveOperation computes it the
        // same way to find the item.
        int _itemId = (int)_opInfo.Serialize;
        if (_m_dPreOperationItemDic.ContainsKey(_itemId))
        {
            // A repeated id repoints the key to the new item window.
            _m_dPreOperationItemDic[_itemId] = _item;
        }
        else
        {
            _m_dPreOperationItemDic.Add(_itemId, _item);
        }
    }

    /// <summary>
    /// 清空预释放操作数据
    /// </summary>
    public void RemoveOperation(_AWCGTeamSchOpInfo _opInfo)
    {
        if (_opInfo == null || _m_dPreOperationItemDic == null)
        {
            return;
        }

        int _itemId = (int)_opInfo.Serialize;
        if (!_m_dPreOperationItemDic.ContainsKey(_itemId))
        {
            return;
        }

        // The container removal uses the window stored for that id, then the key is dropped.
        this.removeItemWnd(_m_dPreOperationItemDic[_itemId]);
        _m_dPreOperationItemDic.Remove(_itemId);
    }

    /// <summary>
    /// 刷新预操作条数据,将面板上的网格项数据信息更新
    /// </summary>
    public void RefreshWnd()
    {
        // Each item pulls its operation's current progress and picks its animation.
        refreshAllItem(_refreshItemState);

        if (_m_bIsSelectBar)
        {
            // 若点击bar之后bar上预操作小图标还是显示的，则判断手指是否移动，否则隐藏小图标
            if (GarvaFen.ALInputControl.instance.isBtnPress(GarvaFen.EALGUIOpButtonType.ASSIST_BTN) ||
                    GarvaFen.ALInputControl.instance.isBtnPress(GarvaFen.EALGUIOpButtonType.OP_BTN))
            {
                // Only the first refresh of a press is tested; isButtonPress stays true until both
                // buttons are released, so holding a finger does not test again.
                if (!isButtonPress)
                {
                    Vector2 _opBtnPosition = GarvaFen.ALInputControl.instance.getBtnUnityPos(GarvaFen.EALGUIOpButtonType.OP_BTN);
                    Vector2 _assitBtnPosition = GarvaFen.ALInputControl.instance.getBtnUnityPos(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
                    // Either button's position outside the bar rectangle counts as a press outside
                    // and deselects the bar.
                    if (_opBtnPosition.x < _m_vLowerLeftBarPosition.x || _opBtnPosition.x > _m_vTopRightBarPosition.x ||
                        _assitBtnPosition.x < _m_vLowerLeftBarPosition.x || _assitBtnPosition.x > _m_vTopRightBarPosition.x ||
                            _opBtnPosition.y < _m_vLowerLeftBarPosition.y || _opBtnPosition.y > _m_vTopRightBarPosition.y ||
                            _assitBtnPosition.y < _m_vLowerLeftBarPosition.y || _assitBtnPosition.y > _m_vTopRightBarPosition.y)
                    {
                        this.SetBarAnimator(false);
                    }
                }

                isButtonPress = true;
            }
            else if (isButtonPress)
            {
                isButtonPress = false;
            }
        }
    }

    /// <summary>
    /// 预操作条的item占满，则返回true
    /// </summary>
    /// <returns></returns>
    public bool preOperationListIsFull()
    {
        if (_m_dPreOperationItemDic == null)
        {
            // Before init builds the dictionary this logs an error and reports not full.
            Debug.LogError("PreOperationItemDic does not init!check data!");
            return false;
        }

        //若预操作Item栏已满，这不再添加操作
        if (_m_dPreOperationItemDic.Count >= _m_ItemMaxNum)
        {
            // A count at or above the limit counts as full; with a limit of 5, once five items are
            // held the next AddOperation returns early.
            return true;
        }

        return false;
    }
    #endregion
}
