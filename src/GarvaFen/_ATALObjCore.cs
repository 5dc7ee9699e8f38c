/*
 * Maps a key merged from main and sub id to the _ATALLoadedObjInfo that tracks that object,
 * creating the entry through _createLoadedObjInfo on the first request. Every loadObj is passed on
 * to the entry's load, which shares one asset load among all callers. Entries take themselves out
 * through _removeLoadedObjInfo when their last hold goes.
 */
using System;
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// The objects of one kind by main and sub id, each loaded once while it has holds.
    /// </summary>
    public abstract class _ATALObjCore<T> where T : UnityEngine.Object
    {
        private Dictionary<long, _ATALLoadedObjInfo<T>> _m_dLoadedObjDic = new Dictionary<long, _ATALLoadedObjInfo<T>>();

        protected _ATALObjCore()
        {
        }

        protected abstract _ATALLoadedObjInfo<T> _createLoadedObjInfo(int _mainId, int _subId);

        /// <summary>
        /// Gives _delegate a new hold on the object, or null when it can't be loaded.
        /// </summary>
        public void loadObj(int _mainId, int _subId, Action<_ATALObjResObj<T>> _delegate)
        {
            long key = ALCommon.mergeInt(_mainId, _subId);
            _ATALLoadedObjInfo<T> info = null;
            if (!_m_dLoadedObjDic.TryGetValue(key, out info))
            {
                info = _createLoadedObjInfo(_mainId, _subId);
                // A null entry from the factory answers the delegate with null right away and
                // stores nothing, so the next call asks the factory again.
                if (null == info)
                {
                    if (null != _delegate)
                    {
                        _delegate(null);
                    }
                    return;
                }
                _m_dLoadedObjDic.Add(key, info);
            }
            info.load(_delegate);
        }

        public void loadObj(ALBasicResIndexInfo _indexInfo, Action<_ATALObjResObj<T>> _delegate)
        {
            if (null == _indexInfo)
            {
                if (null != _delegate)
                {
                    _delegate(null);
                }
                return;
            }
            loadObj(_indexInfo.mainId, _indexInfo.subId, _delegate);
        }

        protected internal void _removeLoadedObjInfo(_ATALLoadedObjInfo<T> _info)
        {
            long key = ALCommon.mergeInt(_info.mainId, _info.subId);
            _ATALLoadedObjInfo<T> cur = null;
            // The identity check keeps an older entry from removing a newer entry that was later
            // created for the same ids.
            if (_m_dLoadedObjDic.TryGetValue(key, out cur) && cur == _info)
            {
                _m_dLoadedObjDic.Remove(key);
            }
        }
    }
}
