/*
 * Keeps a pool of item windows laid out as a grid. setItemCount computes the layout and grows the
 * pool from the template as needed. It places and shows the first totalCount items, hides the
 * rest, refreshes them through _refreshItemwnd and requests their textures. Items are kept when
 * the count shrinks and are destroyed only by clearAll, which resetWnd and discard call.
 * showOpSerialize changes on every show and hide.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A grid inside another window, over a container mono that is already there: setItemCount
    /// makes one item window a datum from the item template, lays them out in lines of the grid
    /// area (columns for LEFT_TO_RIGHT) and refreshes each with its index. Textures of the items
    /// that load late come from the texture cache, with the default texture meanwhile.
    /// </summary>
    public abstract class _AALUGUIBasicGridSubWnd<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : _ATALBasicUISubWnd<_T_CONTAINER_MONO>
        where _T_ITEM_MONO : _TALUGUIMonoGridItem
        where _T_CONTAINER_MONO : _TALUGUIMonoGridWnd<_T_ITEM_MONO>
        where _T_ITEM_WND : _ATALUGUIBasicGridItemWnd<_T_ITEM_MONO>
    {
        /// <summary>
        /// The pool may hold more windows than _m_iTotalCount; only indices below the count are
        /// shown and refreshed.
        /// </summary>
        private List<_T_ITEM_WND> _m_lItemList = new List<_T_ITEM_WND>();
        private int _m_iTotalCount = 0;
        /// <summary>
        /// Items per line, or per column for LEFT_TO_RIGHT. It is kept at least 1 so getItemPos and
        /// _layout never divide by zero.
        /// </summary>
        private int _m_iPerLineItemCount = 1;
        private float _m_fAllWidth = 0;
        private float _m_fAllHeight = 0;
        private int _m_iShowOpSerialize = 1;

        protected _AALUGUIBasicGridSubWnd(_T_CONTAINER_MONO _wnd)
            : base(_wnd)
        {
        }

        protected abstract _T_ITEM_WND _createItemWnd(_T_ITEM_MONO _itemMono);
        protected abstract void _refreshItemwnd(_T_ITEM_WND _itemWnd, int _itemIdx);
        public int showOpSerialize
        {
            get { return _m_iShowOpSerialize; }
        }

        public int totalCount
        {
            get { return _m_iTotalCount; }
        }

        public float allWidth
        {
            get { return _m_fAllWidth; }
        }

        public float allHeight
        {
            get { return _m_fAllHeight; }
        }

        public float scrollBarWidth
        {
            // How far the content extends past the visible mask, which is the scroll range; it is
            // negative when the content is smaller than the mask.
            get { return null == wnd || null == wnd.gridAreaMaskObj ? 0 : _m_fAllWidth - wnd.gridAreaMaskObj.rect.width; }
        }

        public float scrollBarHeight
        {
            get { return null == wnd || null == wnd.gridAreaMaskObj ? 0 : _m_fAllHeight - wnd.gridAreaMaskObj.rect.height; }
        }

        public override void showWnd()
        {
            _m_iShowOpSerialize++;
            base.showWnd();
            _loadItemTextures();
        }

        public override void hideWnd()
        {
            _m_iShowOpSerialize++;
            base.hideWnd();
        }

        public override void resetWnd()
        {
            // Hides, destroys every item, then zeroes the count, so a later setItemCount rebuilds
            // all items from the template.
            hideWnd();
            clearAll();
            _m_iTotalCount = 0;
            _onReset();
        }

        public override void discard()
        {
            clearAll();
            base.discard();
        }

        /// <summary>
        /// The position of the item at _idx in the grid area, from its top left corner.
        /// </summary>
        public Vector2 getItemPos(int _idx)
        {
            Vector2 pos;
            // Example for the style other than LEFT_TO_RIGHT, with a 100x50 item, space (10, 5)
            // and 3 per line: index 4 is column 1 of row 1, so x = 1*110+10 = 120 and y =
            // -(1*55+5) = -60.
            float itemWidth = wnd.itemTemplate.width + wnd.spaceSize.x;
            float itemHeight = wnd.itemTemplate.height + wnd.spaceSize.y;
            if (wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT)
            {
                // LEFT_TO_RIGHT fills each column top to bottom before moving right, so the roles
                // of / and % swap.
                pos.x = (_idx / _m_iPerLineItemCount) * itemWidth + wnd.spaceSize.x;
                pos.y = -((_idx % _m_iPerLineItemCount) * itemHeight + wnd.spaceSize.y);
            }
            else
            {
                pos.x = (_idx % _m_iPerLineItemCount) * itemWidth + wnd.spaceSize.x;
                pos.y = -((_idx / _m_iPerLineItemCount) * itemHeight + wnd.spaceSize.y);
            }
            return pos;
        }

        public void setItemCount(int _count)
        {
            // Without the template or the grid area nothing changes, not even the count.
            if (null == wnd || null == wnd.itemTemplate || null == wnd.gridAreaUIObj)
            {
                return;
            }
            // A negative count becomes 0, which hides every pooled item.
            _m_iTotalCount = _count < 0 ? 0 : _count;
            _layout();
            while (_m_lItemList.Count < _m_iTotalCount)
            {
                _T_ITEM_MONO itemMono = Object.Instantiate(wnd.itemTemplate);
                itemMono.transform.SetParent(wnd.gridAreaUIObj.transform, false);
                // Starts inactive until its window is shown below.
                itemMono.gameObject.SetActive(false);
                _T_ITEM_WND itemWnd = _createItemWnd(itemMono);
                // If the subclass gives no window, the new instance is destroyed and the method
                // returns at once. The count stays set, but no item is placed, shown or refreshed.
                if (null == itemWnd)
                {
                    ALCommon.releaseGameObj(itemMono);
                    return;
                }
                _m_lItemList.Add(itemWnd);
            }
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                _T_ITEM_WND itemWnd = _m_lItemList[i];
                if (i >= _m_iTotalCount)
                {
                    itemWnd.hideWnd();
                    continue;
                }
                itemWnd.setItemIdx(i);
                RectTransform rect = itemWnd.wnd.transform as RectTransform;
                if (null != rect)
                {
                    // A top-left anchor and pivot match getItemPos, whose y values grow negative
                    // downward from the area's top edge.
                    rect.anchorMin = rect.anchorMax = new Vector2(0, 1);
                    rect.pivot = new Vector2(0, 1);
                    rect.anchoredPosition = getItemPos(i);
                }
                itemWnd.showWnd();
            }
            // Refresh runs after every item is placed and shown; texture requests follow, and
            // _loadItemTextures only makes them while this window is shown.
            forceRefreshAllItem();
            _loadItemTextures();
        }

        protected void _layout()
        {
            float itemWidth = wnd.itemTemplate.width + wnd.spaceSize.x;
            float itemHeight = wnd.itemTemplate.height + wnd.spaceSize.y;
            // The mask, when present, is the visible size, so the count per line fits what can be
            // seen.
            RectTransform area = null != wnd.gridAreaMaskObj ? wnd.gridAreaMaskObj : wnd.gridAreaUIObj;
            bool leftToRight = wnd.layoutStyle == EUIGridWndLayoutStyle.LEFT_TO_RIGHT;
            // Example for the style other than LEFT_TO_RIGHT: area width 340, space (10, 5), item
            // 100x50 gives (340-10)/110 = 3 per line. Seven items then make (7+3-1)/3 = 3 lines,
            // so allWidth = 3*110+10 = 340 and allHeight = 3*55+5 = 170.
            float space = leftToRight ? area.rect.height - wnd.spaceSize.y : area.rect.width - wnd.spaceSize.x;
            int perLine = (int)(space / (leftToRight ? itemHeight : itemWidth));
            // A positive perLineItemCount lowers the count that fits and also replaces it when
            // nothing fits; a result below 1 then becomes 1.
            if (wnd.perLineItemCount > 0 && (perLine <= 0 || wnd.perLineItemCount < perLine))
            {
                perLine = wnd.perLineItemCount;
            }
            _m_iPerLineItemCount = perLine < 1 ? 1 : perLine;
            // Ceiling division, so a partly filled last line still counts.
            int lineCount = (_m_iTotalCount + _m_iPerLineItemCount - 1) / _m_iPerLineItemCount;
            if (leftToRight)
            {
                _m_fAllWidth = lineCount * itemWidth + wnd.spaceSize.x;
                _m_fAllHeight = _m_iPerLineItemCount * itemHeight + wnd.spaceSize.y;
            }
            else
            {
                _m_fAllWidth = _m_iPerLineItemCount * itemWidth + wnd.spaceSize.x;
                _m_fAllHeight = lineCount * itemHeight + wnd.spaceSize.y;
            }
            // The content area is sized to hold every line plus the leading space, and
            // scrollBarWidth and scrollBarHeight are measured from this size.
            wnd.gridAreaUIObj.sizeDelta = new Vector2(_m_fAllWidth, _m_fAllHeight);
        }

        public void refreshAllItem(System.Action<_T_ITEM_WND, int> _refreshAction)
        {
            if (null == _refreshAction)
            {
                return;
            }
            // Bounded by both the pool and the count, since the pool can be larger than the count
            // or, after an early return in setItemCount, smaller.
            for (int i = 0; i < _m_lItemList.Count && i < _m_iTotalCount; i++)
            {
                _refreshAction(_m_lItemList[i], i);
            }
        }

        public void forceRefreshAllItem()
        {
            refreshAllItem(_refreshItemwnd);
        }

        public void forceRefreshItem(int _index)
        {
            if (_index < 0 || _index >= _m_iTotalCount || _index >= _m_lItemList.Count)
            {
                return;
            }
            _refreshItemwnd(_m_lItemList[_index], _index);
        }

        public void clearAll()
        {
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                _m_lItemList[i].discard();
            }
            // Emptying the pool after discarding each item makes setItemCount create new ones next
            // time.
            _m_lItemList.Clear();
        }

        public void moveToLeft() { wnd.scrollRect.horizontalNormalizedPosition = 0; }
        public void moveToRight() { wnd.scrollRect.horizontalNormalizedPosition = 1; }
        public void moveToTop() { wnd.scrollRect.verticalNormalizedPosition = 1; }
        public void moveToBottom() { wnd.scrollRect.verticalNormalizedPosition = 0; }
        /// <summary>
        /// The rate counts from the far end of the normalized position: 0 moves horizontally to the
        /// right (1), and moveToVerticalRate(0) moves to the top (1).
        /// </summary>
        public void moveToHorizontalRate(float _rate) { wnd.scrollRect.horizontalNormalizedPosition = 1 - _rate; }
        public void moveToVerticalRate(float _rate) { wnd.scrollRect.verticalNormalizedPosition = 1 - _rate; }

        /// <summary>
        /// Sets the late textures of the shown items: the default one, then the cached one.
        /// </summary>
        protected void _loadItemTextures()
        {
            _AALUITextureCacheMgr cacheMgr = _textureCacheMgr;
            // Textures are only requested while the window is shown and a cache manager exists,
            // which is why showWnd calls this again.
            if (null == cacheMgr || !isShow)
            {
                return;
            }
            for (int i = 0; i < _m_lItemList.Count && i < _m_iTotalCount; i++)
            {
                _T_ITEM_MONO itemMono = _m_lItemList[i].wnd;
                if (null == itemMono || null == itemMono.delayLoadTextureList)
                {
                    continue;
                }
                for (int j = 0; j < itemMono.delayLoadTextureList.Count; j++)
                {
                    ALDelayLoadTextureWndMono textureWnd = itemMono.delayLoadTextureList[j];
                    if (null == textureWnd)
                    {
                        continue;
                    }
                    // Setting the default first covers the wait and replaces whatever texture a
                    // reused item showed before. setTexture is then passed to the cache as the
                    // callback for this indexInfo.
                    textureWnd.setTexture(_defaultReplaceTexture);
                    cacheMgr.addTexture(textureWnd.indexInfo, textureWnd.setTexture);
                }
            }
        }
    }
}
