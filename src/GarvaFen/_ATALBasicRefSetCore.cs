using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Reference data of one kind: init loads its ref set asset from the resource core and calls
    /// back when the references are in; a set that can't be loaded leaves the list empty.
    /// </summary>
    public abstract class _ATALBasicRefSetCore<T> where T : _IALBasicRefObj
    {
        private _TALBasicRefListCore<T> _m_rcRefListCore = new _TALBasicRefListCore<T>();
        private bool _m_bIsInited = false;

        protected _ATALBasicRefSetCore()
        {
        }

        protected abstract ALResourceCore _resCore { get; }
        protected abstract string _assetPath { get; }
        protected abstract string _objName { get; }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        public List<T> refList
        {
            get { return _m_rcRefListCore.refList; }
        }

        public void init(Action _doneDelegate)
        {
            if (_m_bIsInited || null == _resCore)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            _resCore.loadAsset(_assetPath, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                _TALSOBasicRefSet<T> refSet = _isSuc && null != _assetObj ? _assetObj.load(_objName, typeof(_TALSOBasicRefSet<T>)) as _TALSOBasicRefSet<T> : null;
                if (null == refSet || null == refSet.refList)
                {
                    Debug.LogError("Load ref set: " + _assetPath + " - " + _objName + " fail!");
                }
                else
                {
                    _m_rcRefListCore.initData(refSet);
                }
                _m_bIsInited = true;
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
            }, null);
        }

        public T getRef(long _id)
        {
            return _m_rcRefListCore.getRef(_id);
        }

        public T getRef(Func<T, bool> _findFunc)
        {
            return _m_rcRefListCore.getRef(_findFunc);
        }

        /// <summary>
        /// A new list of all the references.
        /// </summary>
        public List<T> getAllRefList()
        {
            return new List<T>(_m_rcRefListCore.refList);
        }
    }
}
