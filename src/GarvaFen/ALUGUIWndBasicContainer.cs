/*
 * Keeps a list of item windows cloned from a template inside a layout-group container. It comes in
 * two nearly identical bases: one for a sub-window and one for a top-level window on a UI layer.
 * Adding clones the container's itemTemplate, wraps the clone through the abstract _createItemWnd,
 * parents it under itemContainer and records it. Removing and clearing detach, discard and release
 * items in that order. After each change, _refreshGrid queues an
 * ALUGUIWndContainerRefreshGridMonoTask with ALMonoTaskMgr, which later resizes the container's
 * RectTransform to the layout group's preferred size along the axis it grows in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen {
    /// <summary>
    /// Resizes a layout group's RectTransform along one axis to the group's preferred width or
    /// height, so scroll content matches what its children need.
    /// </summary>
    public class ALUGUIWndContainerRefreshGridMonoTask : _IALBaseMonoTask {
        private LayoutGroup _m_lgGrid;
        /// <summary>
        /// Which RectTransform axis deal resizes: Horizontal uses preferredWidth, Vertical uses
        /// preferredHeight.
        /// </summary>
        private GridLayoutGroup.Axis _m_eAxis;

        public ALUGUIWndContainerRefreshGridMonoTask(
            LayoutGroup _grid,
            GridLayoutGroup.Axis _axis
        ) {
            this._m_lgGrid = _grid;
            this._m_eAxis = _axis;
        }

        /// <summary>
        /// Runs when the task manager executes the queued task. The group or its object may be gone
        /// by then, so it does nothing if either is null or the object has no RectTransform.
        /// </summary>
        public void deal() {
            if (null == this._m_lgGrid || null == this._m_lgGrid.gameObject) {
                return;
            }

            RectTransform mtRect = this._m_lgGrid.GetComponent<RectTransform>();
            if (null == mtRect) {
                return;
            }

            if (this._m_eAxis==GridLayoutGroup.Axis.Horizontal) {
                // SetSizeWithCurrentAnchors keeps the anchors and adjusts sizeDelta; for example,
                // five children with a preferred width of 100, no spacing and no padding give a
                // width of 500.
                mtRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, this._m_lgGrid.preferredWidth);
            }else if(this._m_eAxis==GridLayoutGroup.Axis.Vertical) {
                mtRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, this._m_lgGrid.preferredHeight);
            }
        }
    }

    public abstract class _ATALUGUISubWndBasicContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND>:_ATALBasicUISubWnd<_T_CONTAINER_MONO>
            where _T_ITEM_MONO: _AALBasicUIWndMono
            where _T_CONTAINER_MONO: _TALUGUIMonoContainerWnd<_T_ITEM_MONO>
            where _T_ITEM_WND: _ATALBasicUISubWnd<_T_ITEM_MONO>
    {
        /// <summary>
        /// Item wrappers in insertion order; each one was parented under itemContainer and shown
        /// when added.
        /// </summary>
        private List<_T_ITEM_WND> _m_lItemWndList = new List<_T_ITEM_WND>();

        /// <summary>
        /// realtimeSinceStartup value at the last queued grid refresh; _refreshGrid compares
        /// against it to avoid queueing twice at the same clock reading. It starts at 0.
        /// </summary>
        private float _m_fRefreshGridTimeTag;

        protected _ATALUGUISubWndBasicContainer(_T_CONTAINER_MONO _containerMono)
            :base(_containerMono)
        {
            this._m_fRefreshGridTimeTag = 0.0f;
        }

        /// <summary>
        /// Hides first, then discards all items, then lets the subclass reset its own state through
        /// _onReset.
        /// </summary>
        public void resetWnd() {
            this.hideWnd();
            this.clearAll();
            this._onReset();
        }

        /// <summary>
        /// Items are detached and released one by one before the container's own game object is
        /// released and the reference nulled.
        /// </summary>
        public override void discard() {
            this.hideWnd();
            this.clearAll();
            this._onDiscard();

            if (null != this._m_monoWnd) {
                ALCommon.releaseGameObj(this._m_monoWnd);
            }
            this._m_monoWnd = null;
        }

        /// <summary>
        /// Linear scan in list order that returns the first non-null item the predicate accepts; a
        /// null predicate or no match gives null.
        /// </summary>
        public _T_ITEM_WND getFirstItemWnd(Func<_T_ITEM_WND, bool> _func) {
            if (null == _func) {
                return null;
            }
            _T_ITEM_WND subWnd = null;
            for (int i = 0; i < this._m_lItemWndList.Count; ++i) {
                subWnd = this._m_lItemWndList[i];
                if (null == subWnd) {
                    continue;
                }

                if (_func(subWnd)) {
                    return subWnd;
                }
            }
            return null;
        }

        /// <summary>
        /// Needs wnd, itemContainer and itemTemplate; if any is missing, nothing is created.
        /// Whenever no usable wrapper comes back, the clone is released again so a failed add
        /// leaves no stray object.
        /// </summary>
        public _T_ITEM_WND addItemWnd() {
            if (null == this.wnd) {
                return null;
            }
            if (null == this.wnd.itemContainer) {
                return null;
            }
            if (null == this.wnd.itemTemplate) {
                return null;
            }

            _T_ITEM_MONO itemMono = this._instantiateItemMono(this.wnd.itemTemplate);
            _T_ITEM_WND itemWnd = this._createItemWnd(itemMono);
            if (null == itemWnd) {
                this._releaseItemMono(itemMono);
                return null;
            }

            if (null == itemWnd.wnd) {
                this._releaseItemMono(itemMono);
                return null;
            }

            // SetParent without worldPositionStays keeps the world position, so local position and
            // scale are reset next to put the item at the container origin at unit scale.
            itemWnd.wnd.transform.SetParent(this.wnd.itemContainer.transform);

            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = Vector3.one;
            itemWnd.showWnd();
            this._m_lItemWndList.Add(itemWnd);

            // Queues a resize so the container grows with the new item.
            this._refreshGrid();
            return itemWnd;
        }

        /// <summary>
        /// Removes only the first matching entry. The order is: unlist, detach from the container
        /// so its layout no longer counts the item, discard the wrapper, queue a resize, then
        /// release the mono saved before the discard.
        /// </summary>
        public void removeItemWnd(_T_ITEM_WND _itemWnd) {
            _T_ITEM_WND tmpItemWnd = null;
            for (int i = 0; i < this._m_lItemWndList.Count; ++i) {
                tmpItemWnd = this._m_lItemWndList[i];
                if (null == tmpItemWnd) {
                    continue;
                }

                if (tmpItemWnd == _itemWnd) {
                    this._m_lItemWndList.RemoveAt(i);
                    break;
                }
            }

            // For a non-null argument that is not in the list, tmpItemWnd ends on another entry or
            // null, so the method returns here.
            if (_itemWnd != tmpItemWnd) {
                return;
            }

            _T_ITEM_MONO itemMono = tmpItemWnd.wnd;
            tmpItemWnd.wnd.transform.SetParent(null);
            this._discardItem(tmpItemWnd);
            this._refreshGrid();
            this._releaseItemMono(itemMono);
        }

        /// <summary>
        /// Passes every stored entry to the action in order. The action must not add or remove
        /// items, since changing the list during foreach throws.
        /// </summary>
        public void refreshAllItem(Action<_T_ITEM_WND> _refreshAction) {
            if (null == _refreshAction) {
                return;
            }

            foreach (var item in this._m_lItemWndList) {
                _refreshAction(item);
            }
        }

        /// <summary>
        /// Detaches, discards and releases each item, then empties the list and queues one resize
        /// for the empty container.
        /// </summary>
        public void clearAll() {
            foreach (var item in this._m_lItemWndList) {
                if (null != item.wnd && null != item.wnd) {
                    item.wnd.transform.SetParent(null);
                }

                this._discardItem(item);
                this._releaseItemMono(item.wnd);
            }
            this._m_lItemWndList.Clear();
            this._refreshGrid();
        }

        /// <summary>
        /// Normalized positions run from 0 to 1: horizontally 0 is the left edge and 1 the right;
        /// vertically 0 is the bottom and 1 the top.
        /// </summary>
        public void moveToLeft() {
            this.wnd.scrollRect.horizontalNormalizedPosition = 0.0f;
        }
        public void moveToRight() {
            this.wnd.scrollRect.horizontalNormalizedPosition = 1.0f;
        }
        public void moveToTop() {
            this.wnd.scrollRect.verticalNormalizedPosition = 1.0f;
        }
        public void moveToBottom() {
            this.wnd.scrollRect.verticalNormalizedPosition = 0.0f;
        }

        /// <summary>
        /// Inverts the rate: a rate of 0 maps to the right edge (1) and 0.25 maps to 0.75.
        /// </summary>
        public void moveToHorizontalRate(float _rate) {
            this.wnd.scrollRect.horizontalNormalizedPosition = 1.0f - _rate;
        }
        /// <summary>
        /// Inverted the same way, so a rate of 0 shows the top and 1 the bottom.
        /// </summary>
        public void moveToVerticalRate(float _rate) {
            this.wnd.scrollRect.verticalNormalizedPosition = 1.0f - _rate;
        }

        /// <summary>
        /// Chooses the resize axis from the container's layout type. Any other LayoutGroup queues
        /// nothing, though the time tag is still updated.
        /// </summary>
        protected void _refreshGrid() {
            if (null == this.wnd) {
                return;
            }

            // Skips the call when the real-time clock has not moved past the last queued refresh,
            // so calls that read the same clock value queue only one task.
            if (this._m_fRefreshGridTimeTag >= Time.realtimeSinceStartup) {
                return;
            }

            this._m_fRefreshGridTimeTag = Time.realtimeSinceStartup;

            // Vertical and horizontal groups grow along their own axis.
            if ( this.wnd.itemContainer is VerticalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
            } else if (this.wnd.itemContainer is HorizontalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
            } else if (this.wnd.itemContainer is GridLayoutGroup) {
                // A grid that fills rows first (Horizontal start axis) adds rows as it grows, so
                // its height is resized. A grid that fills columns first gets its width resized.
                GridLayoutGroup.Axis axisType = ((GridLayoutGroup)this.wnd.itemContainer).startAxis;
                if (axisType==GridLayoutGroup.Axis.Horizontal) {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
                } else {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
                }
            }
        }

        /// <summary>
        /// Default clone through GameObject.Instantiate with no parent; subclasses can override
        /// this to supply objects another way.
        /// </summary>
        protected virtual _T_ITEM_MONO _instantiateItemMono(_T_ITEM_MONO _template) {
            if (null == _template) {
                return null;
            }

            return GameObject.Instantiate(_template);
        }

        /// <summary>
        /// Default release through ALCommon.releaseGameObj; a null mono is ignored.
        /// </summary>
        protected virtual void _releaseItemMono(_T_ITEM_MONO _mono) {
            if (null == _mono) {
                return ;
            }

            ALCommon.releaseGameObj(_mono);
        }

        protected virtual void _discardItem(_T_ITEM_WND _itemWnd) {
            if (null == _itemWnd) {
                return ;
            }

            _itemWnd.discard();
        }
        /// <summary>
        /// Wraps a fresh clone in an item window; returning null makes addItemWnd release the
        /// clone.
        /// </summary>
        protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);
    }


    /// <summary>
    /// Top-level window counterpart of the sub-window container, built on a UI layer. Its item
    /// list, refresh throttle and scroll helpers behave the same way.
    /// </summary>
    public abstract class _ATALUGUIWndBasicContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : _ATALBasicUIWnd<_T_CONTAINER_MONO>
            where _T_ITEM_MONO: _AALBasicUIWndMono
            where _T_CONTAINER_MONO: _TALUGUIMonoContainerWnd<_T_ITEM_MONO>
            where _T_ITEM_WND: _ATALBasicUISubWnd<_T_ITEM_MONO> {
        private List<_T_ITEM_WND> _m_lItemWndList;

        private float _m_fRefreshGridTimeTag;

        protected _ATALUGUIWndBasicContainer(EALUIWndLayer _layer)
            :base(_layer) {

            this._m_lItemWndList = new List<_T_ITEM_WND>();
            this._m_fRefreshGridTimeTag = 0.0f;
        }

        /// <summary>
        /// Overrides the base reset with the same order: hide, clear, then _onReset.
        /// </summary>
        public override void resetWnd() {
            this.hideWnd();
            this.clearAll();
            this._onReset();
        }

        /// <summary>
        /// Discard hook that clears items before the container's game object is released and the
        /// reference nulled.
        /// </summary>
        protected override void _discard() {
            this.hideWnd();
            this.clearAll();
            this._onDiscard();

            if (null != this._m_monoWnd) {
                ALCommon.releaseGameObj(this._m_monoWnd);
            }
            this._m_monoWnd = null;
        }

        public _T_ITEM_WND getFirstItemWnd(Func<_T_ITEM_WND, bool> _func) {
            if (null == _func) {
                return null;
            }
            _T_ITEM_WND subWnd = null;
            for (int i = 0; i < this._m_lItemWndList.Count; ++i) {
                subWnd = this._m_lItemWndList[i];
                if (null == subWnd) {
                    continue;
                }

                if (_func(subWnd)) {
                    return subWnd;
                }
            }
            return null;
        }

        /// <summary>
        /// Same flow as the sub-window addItemWnd, except the wrapper's wnd is not checked before
        /// parenting, so _createItemWnd is expected to return a wrapper whose wnd is set.
        /// </summary>
        public _T_ITEM_WND addItemWnd() {
            if (null == this.wnd) {
                return null;
            }
            if (null == this.wnd.itemContainer) {
                return null;
            }
            if (null == this.wnd.itemTemplate) {
                return null;
            }

            _T_ITEM_MONO itemMono = this._instantiateItemMono(this.wnd.itemTemplate);
            _T_ITEM_WND itemWnd = this._createItemWnd(itemMono);
            if (null == itemWnd) {
                this._releaseItemMono(itemMono);
                return null;
            }

            itemWnd.wnd.transform.SetParent(this.wnd.itemContainer.transform);

            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = Vector3.one;
            itemWnd.showWnd();
            this._m_lItemWndList.Add(itemWnd);

            this._refreshGrid();
            return itemWnd;
        }

        /// <summary>
        /// Same unlist, detach, discard, resize, release order as the sub-window version.
        /// </summary>
        public void removeItemWnd(_T_ITEM_WND _itemWnd) {
            _T_ITEM_WND tmpItemWnd = null;
            for (int i = 0; i < this._m_lItemWndList.Count; ++i) {
                tmpItemWnd = this._m_lItemWndList[i];
                if (null == tmpItemWnd) {
                    continue;
                }

                if (tmpItemWnd == _itemWnd) {
                    this._m_lItemWndList.RemoveAt(i);
                    break;
                }
            }

            if (_itemWnd != tmpItemWnd) {
                return;
            }

            _T_ITEM_MONO itemMono = tmpItemWnd.wnd;
            tmpItemWnd.wnd.transform.SetParent(null);
            this._discardItem(tmpItemWnd);
            this._refreshGrid();
            this._releaseItemMono(itemMono);
        }

        public void refreshAllItem(Action<_T_ITEM_WND> _refreshAction) {
            if (null == _refreshAction) {
                return;
            }

            foreach (var item in this._m_lItemWndList) {
                _refreshAction(item);
            }
        }

        /// <summary>
        /// Detaches, discards and releases every item, then queues a resize for the empty
        /// container.
        /// </summary>
        public void clearAll() {
            foreach (var item in this._m_lItemWndList) {
                if (null != item.wnd && null != item.wnd) {
                    item.wnd.transform.SetParent(null);
                }

                this._discardItem(item);
                this._releaseItemMono(item.wnd);
            }
            this._m_lItemWndList.Clear();
            this._refreshGrid();
        }

        public void moveToLeft() {
            this.wnd.scrollRect.horizontalNormalizedPosition = 0.0f;
        }
        public void moveToRight() {
            this.wnd.scrollRect.horizontalNormalizedPosition = 1.0f;
        }
        public void moveToTop() {
            this.wnd.scrollRect.verticalNormalizedPosition = 1.0f;
        }
        public void moveToBottom() {
            this.wnd.scrollRect.verticalNormalizedPosition = 0.0f;
        }

        public void moveToHorizontalRate(float _rate) {
            this.wnd.scrollRect.horizontalNormalizedPosition = 1.0f - _rate;
        }
        public void moveToVerticalRate(float _rate) {
            this.wnd.scrollRect.verticalNormalizedPosition = 1.0f - _rate;
        }

        /// <summary>
        /// Same throttled, axis-chosen resize as the sub-window container.
        /// </summary>
        protected void _refreshGrid() {
            if (null == this.wnd) {
                return;
            }

            if (this._m_fRefreshGridTimeTag >= Time.realtimeSinceStartup) {
                return;
            }

            this._m_fRefreshGridTimeTag = Time.realtimeSinceStartup;

            if ( this.wnd.itemContainer is VerticalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
            } else if (this.wnd.itemContainer is HorizontalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
            } else if (this.wnd.itemContainer is GridLayoutGroup) {
                GridLayoutGroup.Axis axisType = ((GridLayoutGroup)this.wnd.itemContainer).startAxis;
                if (axisType==GridLayoutGroup.Axis.Horizontal) {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Vertical));
                } else {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(this.wnd.itemContainer, GridLayoutGroup.Axis.Horizontal));
                }
            }
        }

        protected virtual _T_ITEM_MONO _instantiateItemMono(_T_ITEM_MONO _template) {
            if (null == _template) {
                return null;
            }

            return GameObject.Instantiate(_template);
        }

        protected virtual void _releaseItemMono(_T_ITEM_MONO _mono) {
            if (null == _mono) {
                return ;
            }

            ALCommon.releaseGameObj(_mono);
        }

        protected virtual void _discardItem(_T_ITEM_WND _itemWnd) {
            if (null == _itemWnd) {
                return ;
            }

            _itemWnd.discard();
        }
        /// <summary>
        /// Wraps a fresh clone in an item window; a null result makes addItemWnd release the clone.
        /// </summary>
        protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);
    }
}
