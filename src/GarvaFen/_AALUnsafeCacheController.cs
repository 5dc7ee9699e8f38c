using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Pool of T items made from a TEMP template, like _AALCacheController but without keeping the
    /// items handed out: pushBackCacheItem takes any item and does not check that it came from this
    /// pool or is not back already, which is the caller's care.
    /// </summary>
    public abstract class _AALUnsafeCacheController<T, TEMP>
    {
        private int _m_iMinCacheCount;
        private int _m_iMaxCacheCount;
        private int _m_iWarningCount;
        private int _m_iTotalCount = 0;
        private TEMP _m_tTemplateObj = default(TEMP);
        private List<T> _m_lEnableCacheList = new List<T>();

        protected _AALUnsafeCacheController(int _minCount, int _maxCount)
        {
            _m_iMinCacheCount = _minCount;
            _m_iMaxCacheCount = _maxCount;
            _m_iWarningCount = _maxCount;
        }

        public int totalCount
        {
            get { return _m_iTotalCount; }
        }

        protected abstract string _warningTxt { get; }
        protected abstract void _onInit(TEMP _template);
        protected abstract T _createItem(TEMP _template);
        protected abstract void _discardItem(T _item);
        protected abstract void _resetItem(T _item);

        /// <summary>
        /// Keeps the template and makes the minimum count of items.
        /// </summary>
        public void init(TEMP _template)
        {
            _m_tTemplateObj = _template;
            for (int i = 0; i < _m_iMinCacheCount; i++)
            {
                T item = _createItem(_m_tTemplateObj);
                if (null == item)
                {
                    break;
                }
                _resetItem(item);
                _m_lEnableCacheList.Add(item);
                _m_iTotalCount++;
            }
            _onInit(_template);
        }

        public void discard()
        {
            for (int i = 0; i < _m_lEnableCacheList.Count; i++)
            {
                _discardItem(_m_lEnableCacheList[i]);
            }
            _m_lEnableCacheList.Clear();
            _m_iTotalCount = 0;
            _m_tTemplateObj = default(TEMP);
        }

        /// <summary>
        /// An idle item, or a new one when none is idle.
        /// </summary>
        public T popItem()
        {
            if (_m_lEnableCacheList.Count > 0)
            {
                T item = _m_lEnableCacheList[_m_lEnableCacheList.Count - 1];
                _m_lEnableCacheList.RemoveAt(_m_lEnableCacheList.Count - 1);
                return item;
            }
            T newItem = _createItem(_m_tTemplateObj);
            if (null == newItem)
            {
                return newItem;
            }
            _resetItem(newItem);
            _m_iTotalCount++;
            if (_m_iTotalCount > _m_iWarningCount)
            {
                Debug.LogError("cache over max num: " + _m_iWarningCount + "! " + _warningTxt);
                _m_iWarningCount = _m_iWarningCount + _m_iWarningCount / 2;
                _m_iMaxCacheCount = _m_iWarningCount;
            }
            return newItem;
        }

        /// <summary>
        /// Takes an item back idle, reset; above the maximum count it is discarded instead.
        /// </summary>
        public void pushBackCacheItem(T _item)
        {
            if (null == _item)
            {
                return;
            }
            if (_m_lEnableCacheList.Count >= _m_iMaxCacheCount)
            {
                _m_iTotalCount--;
                _discardItem(_item);
                return;
            }
            _resetItem(_item);
            _m_lEnableCacheList.Add(_item);
        }
    }
}
