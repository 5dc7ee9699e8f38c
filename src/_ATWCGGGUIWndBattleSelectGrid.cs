using GarvaFen;

/// <summary>
/// 游戏内带选择的流广告牌
/// </summary>
/// <typeparam name="T"></typeparam>
/// <typeparam name="M"></typeparam>
/// <typeparam name="I"></typeparam>
public abstract class _ATWCGGGUIWndBattleSelectGrid<T, M, I> : _ATALUGUISubWndBasicContainer<T, M, I>
                                                        where T : _AALBasicUIWndMono
                                                        where M : _TALUGUIMonoContainerWnd<T>
                                                        where I : _ATALBasicUISubWnd<T> {
    // 处理的操作(选择住建筑的类也要实现)
    private I _m_iSelect;
    // 运行中的选择操作
    private StageOperation _m_soCurOperation;

    protected abstract StageOperation _onSelectItem(I _item);
    protected abstract void _onDeselectItem(I _item);

    //选择
    public _ATWCGGGUIWndBattleSelectGrid(M _containerMono) : base(_containerMono) {
    }

    public I lastItem { get { return _m_iSelect; } }

    /// <summary>
    /// Returns true only when selecting starts an operation; reselecting the current item or
    /// passing null does nothing.
    /// </summary>
    public bool setSelectItem(I _item) {
        if (_item == null) {
            return false;
        }
        if(_item == _m_iSelect) {
            return false;
        }
        // Deselecting first also resets the stage operation to normal before the new one is set.
        if(_item != _m_iSelect) {
            // 取消选择
            deselectItem();
        }
        _m_iSelect = _item;
        _m_soCurOperation = _onSelectItem(_m_iSelect);
        if(_m_soCurOperation != null) {
            // The closure keeps the item selected now, so a later exit can be told apart.
            _m_soCurOperation.exitDelegate += () => { _onOperationExit(_item); };
            return true;
        }
        return false;
    }

    /// <summary>
    /// 侦听操作单选结束
    /// </summary>
    /// <param name="_item"></param>
    public void _onOperationExit(I _item) {
        // An exit from an operation whose item is no longer selected is ignored.
        if (_m_iSelect != _item) {
            return;
        }
        // Cleared first so deselectItem does not set a normal operation again for an operation
        // that is already exiting.
        _m_soCurOperation = null;
        // 取消选择
        deselectItem();
    }

    /// <summary>
    /// 取消一个单位的选择
    /// </summary>
    public void deselectItem() {
        if (_m_iSelect != null) {
            _onDeselectItem(_m_iSelect);
            _m_iSelect = null;
        }
        if(_m_soCurOperation != null) {
            // Ending a selection that had an operation returns the stage to normal operation.
            _AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
            _m_soCurOperation = null;
        }
    }
    /// <summary>
    /// The UI rect of a card, as the tutorial mask reads it: centred where the card shows on
    /// the screen (in UI coordinates), with the card's size. False with no card.
    /// </summary>
    protected bool _structureRect(I _item, out UnityEngine.Rect _rect)
    {
        UnityEngine.GameObject go = null == _item ? null : _item.getGameObj();
        UnityEngine.RectTransform rt = null == go ? null : go.transform as UnityEngine.RectTransform;
        if (null == rt)
        {
            _rect = new UnityEngine.Rect();
            return false;
        }
        UnityEngine.Vector2 center = _AALMonoMain.instance.swapUIVector(UnityEngine.RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, rt.position));
        _rect = new UnityEngine.Rect(center.x - rt.rect.width / 2f, center.y - rt.rect.height / 2f, rt.rect.width, rt.rect.height);
        return true;
    }
}
