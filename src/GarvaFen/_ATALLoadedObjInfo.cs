/*
 * Tracks one object of type T for a main and sub id, so that every caller shares a single
 * loadAsset call. While the asset loads, load only queues its callers. On success each queued
 * caller gets its own hold made by _createResObj; on failure each gets null. The count rises and
 * falls through _addRef and _removeRef. When it falls to zero after a successful load, the object
 * is dropped through _onDiscard and this entry is taken out of its _ATALObjCore, so a later
 * loadObj builds a new entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// One object of a resource core's bundle, loaded once for all its holds: load gives each
    /// caller a new hold (_ATALObjResObj), or null when the object can't be loaded. When the last
    /// hold is discarded the object is dropped, and a later load loads it again.
    /// </summary>
    public abstract class _ATALLoadedObjInfo<T> where T : UnityEngine.Object
    {
        private int _m_iMainId;
        private int _m_iSubId;
        private T _m_tObj = null;
        /// <summary>
        /// True from the loadAsset call until _onAssetLoaded runs; a load call in that time only
        /// queues its delegate.
        /// </summary>
        private bool _m_bIsLoading = false;
        /// <summary>
        /// Set only on success and cleared when the last hold goes; while it is false, _deliver
        /// hands out null.
        /// </summary>
        private bool _m_bIsLoaded = false;
        private int _m_iRefCount = 0;
        /// <summary>
        /// Callers waiting on the load in progress. The list is swapped for a new one before they
        /// are called.
        /// </summary>
        private List<Action<_ATALObjResObj<T>>> _m_lDelegateList = new List<Action<_ATALObjResObj<T>>>();

        protected _ATALLoadedObjInfo(ALBasicResIndexInfo _indexInfo)
            : this(_indexInfo.mainId, _indexInfo.subId)
        {
        }

        protected _ATALLoadedObjInfo(int _mainId, int _subId)
        {
            _m_iMainId = _mainId;
            _m_iSubId = _subId;
        }

        public int mainId
        {
            get { return _m_iMainId; }
        }

        public int subId
        {
            get { return _m_iSubId; }
        }

        public T obj
        {
            get { return _m_tObj; }
        }

        protected abstract string _getAssetPath(int _mainId, int _subId);
        protected abstract string _getObjName(int _mainId, int _subId);
        protected abstract ALResourceCore _getALResourceCore();
        protected abstract _ATALObjCore<T> _getObjCore();
        protected abstract _ATALObjResObj<T> _createResObj();
        protected internal abstract T _cloneObj();
        protected internal abstract void _releaseCloneObj(T _obj);
        protected abstract void _onInitObj(T _obj);
        protected abstract void _onDiscard();

        public void load(Action<_ATALObjResObj<T>> _delegate)
        {
            if (_m_bIsLoaded)
            {
                _deliver(_delegate);
                return;
            }
            _m_lDelegateList.Add(_delegate);
            if (_m_bIsLoading)
            {
                return;
            }
            _m_bIsLoading = true;
            ALResourceCore resourceCore = _getALResourceCore();
            if (null == resourceCore)
            {
                // With no resource core the load fails at once through the same path, so every
                // queued caller gets null and the loading flag is cleared.
                _onAssetLoaded(false, null);
                return;
            }
            resourceCore.loadAsset(_getAssetPath(_m_iMainId, _m_iSubId), _onAssetLoaded, null);
        }

        protected void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            _m_bIsLoading = false;
            // A failed load, a missing bundle, or an object that isn't a T all give null here.
            _m_tObj = _isSuc && null != _assetObj ? _assetObj.load(_getObjName(_m_iMainId, _m_iSubId), typeof(T)) as T : null;
            if (null == _m_tObj)
            {
                Debug.LogError("Load obj: " + _getAssetPath(_m_iMainId, _m_iSubId) + " - " + _getObjName(_m_iMainId, _m_iSubId) + " fail!");
            }
            else
            {
                // A failure leaves the loaded flag false, so the next load call tries the asset
                // again.
                _m_bIsLoaded = true;
                _onInitObj(_m_tObj);
            }
            // The list is swapped out before the callbacks run. A callback that calls load again
            // therefore adds to the new list, or starts a new loadAsset after a failure, without
            // changing the list being walked.
            List<Action<_ATALObjResObj<T>>> delegateList = _m_lDelegateList;
            _m_lDelegateList = new List<Action<_ATALObjResObj<T>>>();
            for (int i = 0; i < delegateList.Count; i++)
            {
                _deliver(delegateList[i]);
            }
        }

        protected void _deliver(Action<_ATALObjResObj<T>> _delegate)
        {
            // A separate hold is made for each delivery, so each caller owns its own hold.
            _ATALObjResObj<T> resObj = _m_bIsLoaded ? _createResObj() : null;
            if (null != _delegate)
            {
                _delegate(resObj);
            }
            else if (null != resObj)
            {
                // With no delegate to take it, the new hold is discarded at once rather than left
                // with no owner.
                resObj.discard();
            }
        }

        protected internal void _addRef()
        {
            _m_iRefCount++;
        }

        protected internal void _removeRef()
        {
            _m_iRefCount--;
            // Only a drop to zero or below, while loaded, frees the object. For example,
            // discarding two holds takes the count from 2 to 1, where the object is kept, and then
            // to 0, where it is dropped.
            if (_m_iRefCount > 0 || !_m_bIsLoaded)
            {
                return;
            }
            _m_bIsLoaded = false;
            _onDiscard();
            _m_tObj = null;
            // After this the core no longer finds this entry, so the next loadObj for these ids
            // creates and loads a new one.
            _getObjCore()._removeLoadedObjInfo(this);
        }
    }
}
