/*
 * Generic object pool in which init pre-creates up to the minimum count from a template, popItem
 * hands out the last idle item or creates a new one, and pushBackCacheItem resets a returned item
 * and makes it idle again. Subclasses supply creation, reset, discard and warning text. Three
 * lists hold the shared state: every item created, idle items and items handed out. init must run
 * before popItem, and discard destroys every created item but leaves the used list untouched.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    public abstract class _AALCacheController<T, TEMP>
    {
        //---  数量控制  ---//
        private int _m_iMinCacheCount = 10;
        private int _m_iMaxCacheCount = 50;
        /// <summary>
        /// Total count above which popItem logs an error; it starts at the max and grows by half
        /// each time it is crossed.
        /// </summary>
        private int _m_iIsWarningCount;

        private TEMP _m_tTemplateObj = default(TEMP);

        private List<T> _m_lTotalCacheList = null;
        private List<T> _m_lEnableCacheList = null;
        
        private List<T> _m_lUsedItemList = null;

        protected _AALCacheController(int _minCount, int _maxCount)
        {
            _m_tTemplateObj = default(TEMP);

            _m_iMinCacheCount = _minCount;
            _m_iMaxCacheCount = _maxCount;

            _m_iIsWarningCount = _m_iMaxCacheCount;

            _m_lTotalCacheList = new List<T>();
            _m_lEnableCacheList = new List<T>();

            _m_lUsedItemList = new List<T>();
        }

		// ********** 属性的处理 **********
		public int totalCount
		{ get { return _m_lTotalCacheList.Count; }}

        public List<T> usedItemList
        { get { return _m_lUsedItemList; }}

        public void init(TEMP _template)
        {
			// A non-null template means init has already run.
			if (_m_tTemplateObj != null) {
				Debug.LogError( "Init Cache Controller multiple times!" );
	            return;
			}
			
            _m_tTemplateObj = _template;

			if (_m_tTemplateObj != null) {
				for (int iIdx = 0; iIdx < _m_iMinCacheCount; ++iIdx) {
					T item = _createItem(_m_tTemplateObj);

					// Stops pre-filling early if the subclass cannot create an item.
					if (item == null)
                        break;
                    
                    _resetItem(item);
                    _m_lTotalCacheList.Add(item);
                    _m_lEnableCacheList.Add(item);
                }
            }
            
            _onInit(_template);
		}

        protected abstract void _onInit(TEMP _template);

        public void discard()
        {
            for (int iIdx = 0; iIdx < _m_lTotalCacheList.Count ; ++iIdx) {
                T item = _m_lTotalCacheList[iIdx];
                _discardItem(item);
            }
            _m_lTotalCacheList.Clear();
            _m_lEnableCacheList.Clear();
            
            _m_tTemplateObj = default(TEMP);
        }

        public T popItem()
        {
            if (_m_lEnableCacheList.Count > 0) {
                T item = _m_lEnableCacheList[_m_lEnableCacheList.Count - 1];

                _m_lEnableCacheList.RemoveAt(_m_lEnableCacheList.Count - 1);
                _m_lUsedItemList.Add(item);

                return item;
            }

            // No idle item left, so another one is created regardless of the max count.
            T newItem = _createItem(_m_tTemplateObj);
            _resetItem(newItem);

            _m_lTotalCacheList.Add(newItem);
            _m_lUsedItemList.Add(newItem);

            if (_m_lTotalCacheList.Count > _m_iIsWarningCount) {
                Debug.LogError("cache over max num: " + _m_iIsWarningCount + "! " + _warningTxt);

                // With a max of 50, the 51st item logs, then the threshold and max become 75 and
                // the next warning comes at 76.
                _m_iIsWarningCount = _m_iIsWarningCount + _m_iIsWarningCount / 2;
                _m_iMaxCacheCount = _m_iIsWarningCount;
            }

            return newItem;
        }

        public void pushBackCacheItem(T _item)
        {
            if (_item == null)
                return;
            
            // Items not handed out by popItem, or already returned, are ignored, so a second
            // return does nothing.
            if (!_m_lUsedItemList.Contains(_item))
				return;
			
			_m_lUsedItemList.Remove(_item);
			
            // While more items exist than the max, returned items are destroyed instead of kept
            // idle, shrinking the pool back toward the max.
            if (_m_lTotalCacheList.Count > _m_iMaxCacheCount) {
                _m_lTotalCacheList.Remove(_item);
                _discardItem(_item);

                return;
            }

            _resetItem(_item);
			_m_lEnableCacheList.Add(_item);
        }

        protected abstract string _warningTxt { get; }

        protected abstract T _createItem(TEMP _template);

        protected abstract void _discardItem(T _item);

        protected abstract void _resetItem(T _item);
    }
}
