/*
 * Shows a long list of items in a scrolling UGUI grid but creates only enough item windows to
 * cover the lines that fit in the mask, plus two. showWnd enables the scroll axis that matches the
 * layout and queues a refresh task for the next frame. frameRefresh runs checkWndSize, which
 * recomputes items per line, visible lines, content size and pool size whenever the mask's size
 * changes. It then runs _recalculateCurRect, which turns the scroll offset into a start index and
 * binds pooled items to slots. Subclasses build each item window from a template copy and fill it
 * for a data index, and setItemCount supplies the list length.
 */
namespace GarvaFen {
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// 基础界面类的派生类必须是没有其他基类
    /// </summary>
    /// <typeparam name="_T_ITEM_MONO">ITEM Class</typeparam>
    /// <typeparam name="_T_CONTAINER_MONO">CONTAINER Class</typeparam>
    public abstract class _AALUGUIBasicGridWnd<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : _ATALBasicUIWnd<_T_CONTAINER_MONO>, _IALBasicRefreshUIWndInterface
        where _T_ITEM_MONO : _TALUGUIMonoGridItem
        where _T_CONTAINER_MONO : _TALUGUIMonoGridWnd<_T_ITEM_MONO>
        where _T_ITEM_WND : _ATALUGUIBasicGridItemWnd<_T_ITEM_MONO>
        {
        /// <summary>
        /// Called once per new pool cell with a fresh template copy already parented to the grid
        /// content. Returning null makes _addItemWnd release the copy, and checkWndSize then stops
        /// growing the pool for this pass.
        /// </summary>
        protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);
        /// <summary>
        /// Fills an item window for a data index. It is called when an item is bound to a new
        /// index, and also from setItemCount and the force-refresh methods.
        /// </summary>
        protected abstract void _refreshItemwnd(_T_ITEM_WND _itemMono, int _itemIdx);

        #region Fields
        /// <summary>
        /// Set when the layout or the item count changes, so that _recalculateCurRect rebinds the
        /// slots even though the scroll position has not moved.
        /// </summary>
        private bool _m_bNeedForceRefresh = false;

        /// <summary>
        /// Mask size seen by the last checkWndSize. Any mismatch triggers the layout pass, so
        /// zeroing these forces one.
        /// </summary>
        private float _m_fWidth = 0;
        private float _m_fHeight = 0;

        /// <summary>
        /// Content size, and how far it exceeds the mask in each direction (the scrollable
        /// distance). The excess is negative when everything fits.
        /// </summary>
        private float _m_fAllWidth = 0;
        private float _m_fAllHeight = 0;
        private float _m_fScrollBarWidth = 0;
        private float _m_fScrollBarHeight = 0;

        /// <summary>
        /// _m_iPerUnitItemCount is the number of items in one line: a column for LEFT_TO_RIGHT, a
        /// row otherwise. _m_iLineCount is the number of lines needed for all items.
        /// </summary>
        private int _m_iTotalCount = 0;
        private int _m_iPerUnitItemCount = 0;
        private int _m_iLineCount = 0;

        /// <summary>
        /// The number of lines the mask can hold, plus two, so that partly visible lines at both
        /// edges still get cells.
        /// </summary>
        private int _m_iShowLineCount;

        /// <summary>
        /// Content scroll offset at the previous and current refresh. They are compared so that
        /// frames without movement can be skipped.
        /// </summary>
        private Vector2 _m_vGridPreShowRect;
        private Vector2 _m_vGridCurShowRect;
        /// <summary>
        /// Data index range bound to the slots. The final index is clamped to totalCount - 1.
        /// </summary>
        private int _m_iStartItemIdx = 0;
        private int _m_iFinalItemIdx = 0;

        private List<_T_ITEM_WND> _m_lShowItemList = new List<_T_ITEM_WND>();  // 应该显示的Itemwnd
        private List<_T_ITEM_WND> _m_lTotalItemList = new List<_T_ITEM_WND>();  // 总的实例化出来的item

        /// <summary>
        /// Scratch fields reused across calls of _recalculateCurRect instead of locals.
        /// </summary>
        private int _m_iTmpi;
        private int _m_iTmpi2;
        private int _m_iTmpIdx;
        private _T_ITEM_WND _m_wTmpItem;

        /// <summary>
        /// Bumped by every showWnd and hideWnd, so anything holding an earlier value can tell that
        /// the window was shown or hidden since.
        /// </summary>
        private int _m_iShowOpSerialize = 1;
        #endregion

        #region Constructors
        protected _AALUGUIBasicGridWnd(EALUIWndLayer _layer) : base(_layer) {
        }
        #endregion

        #region Public Variables
        public int showOpSerialize {
            get { return _m_iShowOpSerialize; }
        }

        public float allWidth {
            get { return _m_fAllWidth; }
        }
        public float allHeight {
            get { return _m_fAllHeight; }
        }
        public float scrollBarWidth {
            get { return _m_fScrollBarWidth; }
        }
        public float scrollBarHeight {
            get { return _m_fScrollBarHeight; }
        }
        public int totalCount {
            get { return _m_iTotalCount; }
        }
        #endregion

        #region Public Methods
        public override void showWnd() {
            _m_iShowOpSerialize++;

            if (null != wnd.scrollRect) {
                if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                    wnd.scrollRect.horizontal = true;
                    wnd.scrollRect.vertical = false;
                }
                else {
                    wnd.scrollRect.vertical = true;
                    wnd.scrollRect.horizontal = false;
                }
            }

            // Item binding is not done here but left to the task queued for the next frame.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIRefreshMonoTask(this));
            base.showWnd();
        }

        //注意showWnd会自动刷新, 因此hideWnd可不调用resetWnd
        public override void hideWnd() {
            _m_iShowOpSerialize++;
            
            base.hideWnd();
        }

        /// <summary>
        /// Hides the window, empties the pool and zeroes the stored size and counts, so the next
        /// checkWndSize rebuilds the layout from scratch. _onReset runs last.
        /// </summary>
        public override void resetWnd() {
            hideWnd();
            _m_fWidth = 0;
            _m_fHeight = 0;
            clearAll();

            _m_iTotalCount = 0;
            _m_iPerUnitItemCount = 0;
            _m_iLineCount = 0;
            _m_iStartItemIdx = 0;
            _m_iFinalItemIdx = 0;

            _onReset();
        }

        /// <summary>
        /// Same teardown as resetWnd, then _onDiscard. After that the grid's own mono object is
        /// released and the reference is cleared.
        /// </summary>
        protected override void _discard () {
            hideWnd();
            _m_fWidth = 0;
            _m_fHeight = 0;
            clearAll();
            
            _m_iTotalCount = 0;
            _m_iPerUnitItemCount = 0;
            _m_iLineCount = 0;
            _m_iStartItemIdx = 0;
            _m_iFinalItemIdx = 0;
            
            _onDiscard();
            
            if (null != _m_monoWnd) {
                ALCommon.releaseGameObj(_m_monoWnd);
            }
            _m_monoWnd = null;
        }

        public Vector2 getItemPos(int _idx) {
            Vector2 _tmpVec2;
            if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                _tmpVec2.x = (_idx / _m_iPerUnitItemCount)
                    * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x;
                _tmpVec2.y = -((_idx % _m_iPerUnitItemCount)
                    * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y);
            }
            else {
                _tmpVec2.x = (_idx % _m_iPerUnitItemCount)
                    * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x;
                _tmpVec2.y = -((_idx / _m_iPerUnitItemCount)
                    * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y);
            }
            return _tmpVec2;
        }

        /// <summary>
        /// The slots already bound are refilled at once with the new count. Rebinding for the new
        /// layout waits for the next frameRefresh, which the flag and the zeroed width trigger.
        /// </summary>
        public void setItemCount(int _count) {
            _m_iTotalCount = _count;
            _m_bNeedForceRefresh = true;
            // Zeroing the size makes the next checkWndSize recompute line count and content size.
            _m_fWidth = 0;
            
            refreshAllItem(_refreshItemwnd);
        }

        /// <summary>
        /// Lets callers run their own fill action over the slots that are currently bound. A null
        /// action does nothing.
        /// </summary>
        public void refreshAllItem(System.Action<_T_ITEM_WND, int> _refreshAction) {
            if (null == _refreshAction) {
                return;
            }

            // Slot i is bound to entry i + _m_iStartItemIdx. Slots past totalCount are skipped.
            for (int i = 0; i < _m_lShowItemList.Count; ++i) {
                if (i + _m_iStartItemIdx >= _m_iTotalCount) {
                    break;
                }
                _refreshAction(_m_lShowItemList[i], i + _m_iStartItemIdx);
            }
        }

        public void forceRefreshAllItem() {
            refreshAllItem(_refreshItemwnd);
        }

        /// <summary>
        /// Refreshes _index only if it is bound to a slot right now. Otherwise nothing happens, and
        /// the item is filled when it is next bound to that index.
        /// </summary>
        public void forceRefreshItem(int _index) {
            for (int i = 0; i < _m_lShowItemList.Count; ++i) {
                if (i + _m_iStartItemIdx == _index) {
                    _refreshItemwnd(_m_lShowItemList[i], i + _m_iStartItemIdx);
                }
            }
        }

        /// <summary>
        /// Detaches and discards each pooled item, then empties both lists. resetWnd and _discard
        /// zero the stored mask size around this call; when called alone, the pool is rebuilt only
        /// once checkWndSize sees a size change.
        /// </summary>
        public void clearAll() {
            foreach (_T_ITEM_WND _t in _m_lTotalItemList) {
                _t.wnd.transform.SetParent(null);
                _t.discard();
                ALCommon.releaseGameObj(_t.wnd);
            }
            
            _m_lShowItemList.Clear();
            _m_lTotalItemList.Clear();
        }

        public void moveToLeft() {
            wnd.scrollRect.horizontalNormalizedPosition = 0;
        }
        public void moveToRight() {
            wnd.scrollRect.horizontalNormalizedPosition = 1;
        }
        public void moveToTop() {
            wnd.scrollRect.verticalNormalizedPosition = 1;
        }
        public void moveToBottom() {
            wnd.scrollRect.verticalNormalizedPosition = 0;
        }
        /// <summary>
        /// The rate is inverted: 0 sets the normalized position to 1 (the right end horizontally,
        /// the top vertically), and 1 sets it to 0.
        /// </summary>
        public void moveToHorizontalRate(float _rate) {
            wnd.scrollRect.horizontalNormalizedPosition = 1 - _rate;
        }
        public void moveToVerticalRate(float _rate) {
            wnd.scrollRect.verticalNormalizedPosition = 1 - _rate;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Order matters: checkWndSize must settle the per-line count, pool size and slot count
        /// before _recalculateCurRect maps the scroll offset onto slots.
        /// </summary>
        public void frameRefresh() {
            checkWndSize();
            _recalculateCurRect();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Does nothing without a mask object, and nothing unless the mask's rect size differs from
        /// the stored size.
        /// </summary>
        public void checkWndSize() {
            if (null == wnd.gridAreaMaskObj) {
                return;
            }

            if (wnd.gridAreaMaskObj.rect.width != _m_fWidth ||
                wnd.gridAreaMaskObj.rect.height != _m_fHeight) {
                _m_fWidth = wnd.gridAreaMaskObj.rect.width;
                _m_fHeight = wnd.gridAreaMaskObj.rect.height;

                if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                    _m_iPerUnitItemCount = (int)((_m_fHeight - wnd.spaceSize.y) / (wnd.itemTemplate.height + wnd.spaceSize.y));
                    _m_iShowLineCount = (int)((_m_fWidth - wnd.spaceSize.x) / (wnd.itemTemplate.width + wnd.spaceSize.x)) + 2;
                    if (wnd.perLineItemCount != 0 && wnd.perLineItemCount < _m_iPerUnitItemCount) {
                        _m_iPerUnitItemCount = wnd.perLineItemCount;
                    }
                    if (_m_iPerUnitItemCount <= 0) {
                        _m_iPerUnitItemCount = 1;
                    }

                    if (wnd.autoFixLine) {
                        wnd.spaceSize.y = (_m_fHeight - _m_iPerUnitItemCount * wnd.itemTemplate.height) / (_m_iPerUnitItemCount + 1);
                    }
                }
                else {
                    // Example: mask 500x400, item 100x80, spacing 10x10 gives (500-10)/110 = 4 per
                    // row and (400-10)/90 = 4 rows. Adding 2 gives 6 lines to cover.
                    _m_iPerUnitItemCount = (int)((_m_fWidth - wnd.spaceSize.x) / (wnd.itemTemplate.width + wnd.spaceSize.x));
                    _m_iShowLineCount = (int)((_m_fHeight - wnd.spaceSize.y) / (wnd.itemTemplate.height + wnd.spaceSize.y)) + 2;
                    // A nonzero perLineItemCount can only lower the fitted count. At least one
                    // item per line is kept, so the later divisions by this count stay valid.
                    if (wnd.perLineItemCount != 0 && wnd.perLineItemCount < _m_iPerUnitItemCount) {
                        _m_iPerUnitItemCount = wnd.perLineItemCount;
                    }
                    if (_m_iPerUnitItemCount <= 0) {
                        _m_iPerUnitItemCount = 1;
                    }

                    if (wnd.autoFixLine) {
                        // Spreads the leftover width evenly over the perUnit+1 gaps and writes it
                        // back into wnd.spaceSize, which every later formula reads. For example,
                        // width 500 with 4 items of 100 gives (500-400)/5 = 20.
                        wnd.spaceSize.x = (_m_fWidth - _m_iPerUnitItemCount * wnd.itemTemplate.width) / (_m_iPerUnitItemCount + 1);
                    }
                }

                // Ceiling division: 30 items at 4 per line give (30+3)/4 = 8 lines, and 0 items
                // give 0 lines.
                _m_iLineCount = (_m_iTotalCount + _m_iPerUnitItemCount - 1) / _m_iPerUnitItemCount;

                // Content size covers all lines with a spacing margin on each side. For example, 8
                // rows of height 80 with spacing 10 give 8*90+10 = 730.
                if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                    _m_fAllWidth = _m_iLineCount * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x;
                    _m_fAllHeight = _m_iPerUnitItemCount * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y;
                    _m_fScrollBarWidth = _m_fAllWidth - wnd.gridAreaMaskObj.rect.width;
                    _m_fScrollBarHeight = _m_fAllHeight - wnd.gridAreaMaskObj.rect.height;

                    wnd.gridAreaUIObj.sizeDelta = new Vector2(_m_fAllWidth, _m_fAllHeight);
                }
                else {
                    _m_fAllWidth = _m_iPerUnitItemCount * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x;
                    _m_fAllHeight = _m_iLineCount * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y;
                    _m_fScrollBarWidth = _m_fAllWidth - wnd.gridAreaMaskObj.rect.width;
                    _m_fScrollBarHeight = _m_fAllHeight - wnd.gridAreaMaskObj.rect.height;

                    wnd.gridAreaUIObj.sizeDelta = new Vector2(_m_fAllWidth, _m_fAllHeight);
                }

                // The pool target is one cell per position in the covered lines, e.g. 4*6 = 24.
                // Growth stops if _addItemWnd adds nothing, so a missing template or a null from
                // _createItemWnd cannot loop forever. Surplus cells are removed from the end.
                int _needTotalItemCount = _m_iPerUnitItemCount * _m_iShowLineCount;
                while (_m_lTotalItemList.Count < _needTotalItemCount) {
                    int _preCount = _m_lTotalItemList.Count;
                    _addItemWnd();
                    if (_m_lTotalItemList.Count == _preCount) {
                        break;
                    }
                }
                while (_m_lTotalItemList.Count > _needTotalItemCount) {
                    _removeItemWnd(_m_lTotalItemList[_m_lTotalItemList.Count - 1]);
                }
                // The slot list is sized to the target, not to the pool, so slots beyond a short
                // pool stay null.
                while (_m_lShowItemList.Count < _needTotalItemCount) {
                    _m_lShowItemList.Add(null);
                }
                while (_m_lShowItemList.Count > _needTotalItemCount) {
                    _m_lShowItemList.RemoveAt(_m_lShowItemList.Count - 1);
                }

                // Makes _recalculateCurRect rebind under the new layout even without scrolling.
                _m_bNeedForceRefresh = true;
            }
        }

        /// <summary>
        /// Rebinds pooled items to slots in four passes: clear the slots, keep items whose index is
        /// still in range, hand free items to empty slots, then position and fill each bound slot.
        /// </summary>
        protected void _recalculateCurRect() {
            if (null == wnd || null == wnd.itemTemplate) {
                return;
            }

            _m_vGridPreShowRect = _m_vGridCurShowRect;
            // Scrolling toward the right moves the content left, so x is negated. This turns both
            // values into the distance scrolled into the content.
            _m_vGridCurShowRect.x = -wnd.gridAreaUIObj.anchoredPosition.x;
            _m_vGridCurShowRect.y = wnd.gridAreaUIObj.anchoredPosition.y;

            // Unless a refresh is forced, an unchanged offset means the bindings are still right,
            // and the pass is skipped.
            if (!_m_bNeedForceRefresh) {
                if (_m_vGridCurShowRect.x == _m_vGridPreShowRect.x
                    && _m_vGridCurShowRect.y == _m_vGridPreShowRect.y) {
                    return;
                }
            }
            _m_bNeedForceRefresh = false;

            if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                if (_m_vGridCurShowRect.x <= 0) {
                    _m_iStartItemIdx = 0;
                }
                else {
                    _m_iStartItemIdx = (int)(_m_vGridCurShowRect.x / (wnd.itemTemplate.width + wnd.spaceSize.x))
                                        * _m_iPerUnitItemCount;
                }
                _m_iFinalItemIdx = _m_iStartItemIdx + _m_iPerUnitItemCount * _m_iShowLineCount - 1;
                if (_m_iFinalItemIdx >= _m_iTotalCount) {
                    _m_iFinalItemIdx = _m_iTotalCount - 1;
                }
            }
            else {
                if (_m_vGridCurShowRect.y <= 0) {
                    _m_iStartItemIdx = 0;
                }
                else {
                    _m_iStartItemIdx = (int)(_m_vGridCurShowRect.y / (wnd.itemTemplate.height + wnd.spaceSize.y))
                        * _m_iPerUnitItemCount;
                }
                _m_iFinalItemIdx = _m_iStartItemIdx + _m_iPerUnitItemCount * _m_iShowLineCount - 1;
                if (_m_iFinalItemIdx >= _m_iTotalCount) {
                    _m_iFinalItemIdx = _m_iTotalCount - 1;
                }
            }

            //整理内存
            for (_m_iTmpi = 0; _m_iTmpi < _m_lShowItemList.Count; ++_m_iTmpi) {
                _m_lShowItemList[_m_iTmpi] = null;
            }

            // Items already bound inside the new range keep their slot at index - start and need
            // no refill. Items out of range, and a second item claiming a slot that is taken, are
            // reset; the reset hides them and sets their index to -1, marking them free.
            for (_m_iTmpi = 0; _m_iTmpi < _m_lTotalItemList.Count; ++_m_iTmpi) {
                _m_wTmpItem = _m_lTotalItemList[_m_iTmpi];
                
                if (_m_wTmpItem.itemIdx >= _m_iStartItemIdx && _m_wTmpItem.itemIdx <= _m_iFinalItemIdx) {
                    _m_iTmpi2 = _m_wTmpItem.itemIdx - _m_iStartItemIdx;
                    if (null == _m_lShowItemList[_m_iTmpi2]) {
                        _m_lShowItemList[_m_iTmpi2] = _m_wTmpItem;
                    }
                    else {
                        _m_wTmpItem.resetWnd();
                    }
                }
                else {
                    _m_wTmpItem.resetWnd();
                }
            }

            // _m_iTmpi2 is reused as a scan pointer that only moves forward, so each free item
            // fills at most one slot.
            _m_iTmpi2 = 0;
            // Empty slots take free cells in pool order. Slots left when free cells run out stay
            // empty.
            for (_m_iTmpi = 0; _m_iTmpi < _m_lShowItemList.Count; ++_m_iTmpi) {
                if (null == _m_lShowItemList[_m_iTmpi]) {
                    while (_m_iTmpi2 < _m_lTotalItemList.Count && _m_lTotalItemList[_m_iTmpi2].itemIdx != -1) {
                        _m_iTmpi2++;
                    }
                    if (_m_iTmpi2 >= _m_lTotalItemList.Count) {
                        break;
                    }
                    _m_wTmpItem = _m_lTotalItemList[_m_iTmpi2];
                    _m_iTmpi2++;
                    _m_lShowItemList[_m_iTmpi] = _m_wTmpItem;
                }
            }

            //重新定位
            for (_m_iTmpi = 0; _m_iTmpi < _m_lShowItemList.Count; ++_m_iTmpi) {
                _m_wTmpItem = _m_lShowItemList[_m_iTmpi];
                if (null == _m_wTmpItem) {
                    continue;
                }

                // Slot index plus start gives the data index. The loop stops at totalCount, so
                // free items handed to later slots stay hidden with index -1.
                _m_iTmpi2 = _m_iTmpi + _m_iStartItemIdx;
                if (_m_iTmpi2 >= _m_iTotalCount) {
                    break;
                }

                _m_wTmpItem.showWnd(); // 强制实例化

                // Same placement formula as getItemPos.
                if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT) {
                    ALUGUICommon.setUIPos(
                        _m_wTmpItem.wnd.gameObject,
                        (_m_iTmpi2 / _m_iPerUnitItemCount)
                        * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x,
                        -((_m_iTmpi2 % _m_iPerUnitItemCount)
                        * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y)
                        );
                }
                else {
                    ALUGUICommon.setUIPos(
                        _m_wTmpItem.wnd.gameObject,
                        (_m_iTmpi2 % _m_iPerUnitItemCount)
                        * (wnd.itemTemplate.width + wnd.spaceSize.x) + wnd.spaceSize.x,
                        -((_m_iTmpi2 / _m_iPerUnitItemCount)
                        * (wnd.itemTemplate.height + wnd.spaceSize.y) + wnd.spaceSize.y)
                        );
                }

                // Only a changed index triggers setItemIdx and _refreshItemwnd, so items that
                // stayed in view are not refilled while scrolling.
                if (_m_wTmpItem.itemIdx == _m_iTmpi2) {
                    continue;
                }
                _m_wTmpItem.setItemIdx(_m_iTmpi2);
                _refreshItemwnd(_m_wTmpItem, _m_iTmpi2);
            }
        }

        /// <summary>
        /// Returns without adding anything when the window, grid content or template is missing.
        /// checkWndSize relies on this to stop growing the pool.
        /// </summary>
        protected void _addItemWnd() {
            if (null == wnd || null == wnd.gridAreaUIObj || null == wnd.itemTemplate) {
                return;
            }

            _T_ITEM_MONO _tmpMonoItemWnd
                = Object.Instantiate(wnd.itemTemplate);
            if (null == _tmpMonoItemWnd) {
                return;
            }
            // Local position and scale are reset after parenting, so the copy starts at the
            // content's origin at unit scale. _recalculateCurRect sets the real position later.
            _tmpMonoItemWnd.transform.SetParent(wnd.gridAreaUIObj.transform);
            _tmpMonoItemWnd.transform.localPosition = Vector3.zero;
            _tmpMonoItemWnd.transform.localScale = Vector3.one;

            _T_ITEM_WND _tmpItemWnd = _createItemWnd(_tmpMonoItemWnd);
            // If the subclass returns null, the copy is released so that it is not left under the
            // grid.
            if (null == _tmpItemWnd) {
                ALCommon.releaseGameObj(_tmpMonoItemWnd);
                return;
            }
            // New items start hidden, and the item constructor gives them index -1, so the fill
            // pass treats them as free.
            _tmpItemWnd.hideWnd();
            _m_lTotalItemList.Add(_tmpItemWnd);
        }

        /// <summary>
        /// Removes the first pool entry equal to _itemWnd. An item not found in the pool is left
        /// untouched.
        /// </summary>
        protected void _removeItemWnd(_T_ITEM_WND _itemWnd) {
            _T_ITEM_WND _tmpWnd = null;
            for (int _tmpi = 0; _tmpi < _m_lTotalItemList.Count; ++_tmpi) {
                _tmpWnd = _m_lTotalItemList[_tmpi];
                if (null == _tmpWnd) {
                    continue;
                }
                if (_tmpWnd == _itemWnd) {
                    _m_lTotalItemList.RemoveAt(_tmpi);
                    break;
                }
            }

            if (_itemWnd != _tmpWnd) {
                return;
            }

            // The mono is read before discard, because discard clears the item's reference to it.
            _T_ITEM_MONO _tmpitemWndMono = _tmpWnd.wnd;
            _tmpWnd.wnd.transform.SetParent(null);
            _tmpWnd.discard();
            ALCommon.releaseGameObj(_tmpitemWndMono);
        }
        #endregion
    }
}
