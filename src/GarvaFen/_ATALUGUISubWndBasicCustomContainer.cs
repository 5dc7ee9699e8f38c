/*
 * Manages a scrollable UI container holding a list of child item windows, each built from a
 * template. addItemWnd clones the template, wraps the clone through the subclass's _createItemWnd,
 * parents it under the container's itemContainer and records it. removeItemWnd and clearAll
 * discard item windows and release their objects. Every change to the list requests a layout
 * refresh, queued as a next-frame task chosen by the layout group type. The scroll helpers write
 * the container ScrollRect's normalized positions directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;

namespace GarvaFen {
    public abstract class _ATALUGUISubWndBasicCustomContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : _ATALBasicUISubWnd<_T_CONTAINER_MONO>
        where _T_ITEM_MONO : _AALBasicUIWndMono
        where _T_CONTAINER_MONO : _TALUGUIMonoCustomContainerWnd
        where _T_ITEM_WND : _ATALBasicUISubWnd<_T_ITEM_MONO> {
        /// <summary>
        /// Items in insertion order; this list is the only record of which item windows the
        /// container owns.
        /// </summary>
        private List<_T_ITEM_WND> _m_lItemWndList = new List<_T_ITEM_WND>();
        /// <summary>
        /// Realtime of the last queued refresh; starts at 0 so the first refresh always proceeds.
        /// </summary>
        private float _m_fRefreshGridTimeTag;
        //*--        Wnd        --*//
        protected _ATALUGUISubWndBasicCustomContainer(_T_CONTAINER_MONO _containerMono)
            : base(_containerMono) {
            _m_fRefreshGridTimeTag = 0;
        }

        /// <summary>
        /// Unlike discard, this keeps the container object alive so the container can be filled
        /// again.
        /// </summary>
        public void resetWnd() {
            hideWnd();
            clearAll();
            _onReset();
        }

        public override void discard() {
            hideWnd();
            clearAll();
            _onDiscard();
            // The container object is released only after its items are cleared and the subclass
            // hook has run.
            if (null != _m_monoWnd) {
                ALCommon.releaseGameObj(_m_monoWnd);
            }

            _m_monoWnd = null;
        }
        //*--        Item        --*//
        public _T_ITEM_WND getFirstItemWnd(Func<_T_ITEM_WND, bool> _func) {
            if (null == _func) {
                return null;
            }
            _T_ITEM_WND __itemWnd = null;
            for (int i = 0; i < _m_lItemWndList.Count; i++) {
                __itemWnd = _m_lItemWndList[i];
                if (null == __itemWnd) {
                    continue;
                }

                if (_func(__itemWnd)) {
                    return __itemWnd;
                }
            }

            return null;
        }

        public _T_ITEM_WND addItemWnd(_T_ITEM_MONO _templateWndMono) {
            // Returns null without cloning anything when the container, its itemContainer or the
            // template is missing.
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer || null == _templateWndMono) {
                return null;
            }
            _T_ITEM_MONO __itemMono = _instantiateItemMono(_templateWndMono);
            _T_ITEM_WND __itemWnd = _createItemWnd(__itemMono);
            // A failed wrap would leave the clone orphaned, so it is released here before
            // returning null.
            if (null == __itemWnd || null == __itemWnd.wnd) {
                _releaseItemMono(__itemMono);
                return null;
            }

            // The clone is reparented and reset to zero local position and unit scale, so it
            // starts at the container's origin before the layout group places it.
            __itemWnd.wnd.transform.SetParent(((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer.transform);
            __itemWnd.wnd.transform.localPosition = Vector3.zero;
            __itemWnd.wnd.transform.localScale = Vector3.one;
            __itemWnd.showWnd();
            _m_lItemWndList.Add(__itemWnd);
            _refreshGrid();

            return __itemWnd;
        }

        /// <summary>
        /// Searches by reference; when a match is found and removed, __itemWnd holds it and the
        /// check below lets the teardown run, otherwise the call returns.
        /// </summary>
        public void removeItemWnd(_T_ITEM_WND _itemWnd) {
            _T_ITEM_WND __itemWnd = null;
            for (int i = 0; i < _m_lItemWndList.Count; i++) {
                __itemWnd = _m_lItemWndList[i];
                if (null == __itemWnd) {
                    continue;
                }

                if (__itemWnd == _itemWnd) {
                    _m_lItemWndList.RemoveAt(i);
                    break;
                }
            }

            if (_itemWnd != __itemWnd) {
                return;
            }
            // The item object is taken before _discardItem so it can still be released after the
            // item window is discarded; it is detached first, then the grid refreshes and the
            // object is released last.
            _T_ITEM_MONO __itemMono = __itemWnd.wnd;
            __itemWnd.wnd.transform.SetParent(null);
            _discardItem(__itemWnd);
            _refreshGrid();
            _releaseItemMono(__itemMono);
        }

        public void refreshAllItem(Action<_T_ITEM_WND> _refreshAction) {
            if (null == _refreshAction) {
                return;
            }

            // Uses a List enumerator, so an action that adds or removes items throws
            // InvalidOperationException.
            foreach (_T_ITEM_WND _wnd in _m_lItemWndList) {
                _refreshAction(_wnd);
            }
        }

        public void clearAll() {
            foreach (_T_ITEM_WND _wnd in _m_lItemWndList) {
                if (null != _wnd.wnd && null != _wnd.wnd
                    ) {
                    _wnd.wnd.transform.SetParent(null);
                }
                // Each item is detached, discarded and released in that order, and the list is
                // emptied only after the loop so enumeration is never disturbed.
                _discardItem(_wnd);
                _releaseItemMono(_wnd.wnd);
            }

            _m_lItemWndList.Clear();
            _refreshGrid();
        }

        //*--        Scroll        --*//

        public void moveToLeft() {
            // With a ScrollRect, horizontal 0 is the left edge and vertical 1 is the top.
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.horizontalNormalizedPosition = 0;
        }

        public void moveToRight() {
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.horizontalNormalizedPosition = 1;
        }

        public void moveToTop() {
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.verticalNormalizedPosition = 1;
        }

        public void moveToBottom() {
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.verticalNormalizedPosition = 0;
        }

        public void moveToHorizontalRate(float _rate) {
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.horizontalNormalizedPosition = 1 - _rate;
        }

        public void moveToVerticalRate(float _rate) {
            if (null == wnd || null == ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect) {
                return;
            }

            ((_TALUGUIMonoCustomContainerWnd)wnd).scrollRect.verticalNormalizedPosition = 1 - _rate;
        }

        //*--        Internal        --*//

        protected void _refreshGrid() {
            if (null == wnd) {
                return;
            }
            // Skips a call when the realtime clock has not moved past the last recorded refresh;
            // containers with no layout group of these three types get no task.
            if (_m_fRefreshGridTimeTag >= Time.realtimeSinceStartup) {
                return;
            }
            _m_fRefreshGridTimeTag = Time.realtimeSinceStartup;

            if (((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer is VerticalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(((_TALUGUIMonoCustomContainerWnd)wnd).
                    itemContainer, GridLayoutGroup.Axis.Vertical));
            }
            else if (((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer is HorizontalLayoutGroup) {
                ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(((_TALUGUIMonoCustomContainerWnd)wnd).
                    itemContainer, GridLayoutGroup.Axis.Horizontal));
            }
            else if (((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer is GridLayoutGroup) {
                // For a grid, the task gets the axis opposite startAxis: a Horizontal start queues
                // a Vertical refresh, and otherwise a Horizontal one.
                GridLayoutGroup.Axis __inverseAxis = ((GridLayoutGroup)((_TALUGUIMonoCustomContainerWnd)wnd).itemContainer).startAxis;
                if (__inverseAxis == GridLayoutGroup.Axis.Horizontal) {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(((_TALUGUIMonoCustomContainerWnd)wnd).
                        itemContainer, GridLayoutGroup.Axis.Vertical));
                }
                else {
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALUGUIWndContainerRefreshGridMonoTask(((_TALUGUIMonoCustomContainerWnd)wnd).
                        itemContainer, GridLayoutGroup.Axis.Horizontal));
                }
            }
        }

        /// <summary>
        /// The default clones the template with Object.Instantiate; addItemWnd reparents the clone
        /// afterwards.
        /// </summary>
        protected virtual _T_ITEM_MONO _instantiateItemMono(_T_ITEM_MONO _template) {
            if (null == _template) {
                return null;
            }
            return UnityEngine.Object.Instantiate(_template);
        }

        /// <summary>
        /// Hook that frees an item object; it ignores null, so callers may pass a failed clone.
        /// </summary>
        protected virtual void _releaseItemMono(_T_ITEM_MONO _mono) {
            if (null == _mono) {
                return;
            }
            ALCommon.releaseGameObj(_mono);
        }

        protected virtual void _discardItem(_T_ITEM_WND _itemWnd) {
            if (null == _itemWnd) {
                return;
            }
            _itemWnd.discard();
        }

        /// <summary>
        /// Must wrap the given object in an item window; returning null or a window with a null wnd
        /// makes addItemWnd release the object and return null.
        /// </summary>
        protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);
    }
}
